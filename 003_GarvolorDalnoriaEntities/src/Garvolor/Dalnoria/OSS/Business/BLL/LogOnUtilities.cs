/*
 * Checks an operator's account against the User table and keeps the result in the ASP.NET session
 * under one key. LogOn finds the account and checks its deletion flag, its enabled state and its
 * encrypted password. It then rotates the stored login IP and time history and returns a
 * UserSessionInfo, or null, together with a status code string. Callers pass that object to
 * SetUserSession, UserIsLonOn and GetUserInfoBySession read the same key, and Logout clears the
 * whole session. Every member reads HttpContext.Current, so each needs a live request with session
 * state enabled.
 */
using System;
using NewLife.Log;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Garvolor.Dalnoria.Entities;
using Garvolor.Framework.Common;
using System.Web;

namespace Garvolor.Dalnoria.OSS.Business.BLL
{
    /// <summary>
    /// 用户权限验证类。
    /// </summary>
    public class LogOnUtilities
    {
        public static string GetCurrSitePath()
        {
            int nPort = 80;
            nPort = System.Web.HttpContext.Current.Request.Url.Port;
            string strSchene = System.Web.HttpContext.Current.Request.Url.Scheme; //协议，如Http，Https                                        
            string strCurrDomain = System.Web.HttpContext.Current.Request.Url.Host; 
            //如果端口不是80，就加上：
            if (nPort != 80)
            {
                strCurrDomain += ":" + nPort.ToString();
            }           
            //连接域名，形成根目录
            strCurrDomain = strSchene + "://" + strCurrDomain;
            return strCurrDomain;
        }
        /// <summary>
        /// session变量名称
        /// </summary>
        public static string SessionName = "OSSUser";

        public LogOnUtilities()
        {
        }

        public static void NoLogOnRtnLoginPage() 
        {
            if (!UserIsLonOn())
            {
            }
        }

        /// <summary>
        /// 判断当前用户是否已经在Session中存了值
        /// </summary>
        /// <returns></returns>
        public static bool UserIsLonOn()
        {
            // The key is the static SessionName field, and any non-null value under it counts as
            // logged on.
            if (null == HttpContext.Current.Session[SessionName])
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// 保存用户登录信息
        /// </summary>
        /// <param name="iUserInfo"></param>
        public static void SetUserSession(UserSessionInfo iUserInfo)
        {
            // A null argument leaves the session as it was.
            if (null != iUserInfo)
            {
                // Session.Timeout is in minutes, so 600 keeps the session for ten hours without
                // activity.
                HttpContext.Current.Session[SessionName] = iUserInfo;
                // 设置Session过期时间
                HttpContext.Current.Session.Timeout = 600;
            }
        }

        /// <summary>
        ///  从Session获取登录用户的信息
        /// </summary>
        /// <returns></returns>
        public static UserSessionInfo GetUserInfoBySession()
        {
            UserSessionInfo retUser = null;
            if (null != HttpContext.Current.Session[SessionName])
            {
                // The cast throws InvalidCastException if something other than a UserSessionInfo
                // was stored under the key.
                retUser = (UserSessionInfo)HttpContext.Current.Session[SessionName];
            }
            else
            { }
            return retUser;
        }

        /// <summary>
        /// 清除Session中存储的变量
        /// </summary>
        public static void RemoveUserSession()
        {
            // Clear removes every session item, not only the SessionName entry, so other values
            // kept in the session are lost as well.
            HttpContext.Current.Session.Clear();
        }

        /// <summary>
        /// 当前用户退出系统
        /// </summary>
        public static void Logout()
        {
            RemoveUserSession();
        }

        /// <summary>
        /// 首次登录系统时验证用户的身份是否通过
        /// </summary>
        /// <param name="iUserName"></param>
        /// <param name="iPassword"></param>
        /// <param name="ioStatueCode"></param>
        /// <returns></returns>
        public static UserSessionInfo LogOn(string iUserName, string iPassword, out string ioStatueCode)   
        {
            // Delegates with an empty safe code. The out status code is assigned on every path
            // that returns normally.
            return LogOn(iUserName, iPassword, "", out ioStatueCode);
        }

        /// <summary>
        /// 首次登录系统时验证用户的身份是否通过
        /// </summary>
        /// <param name="iUserName"></param>
        /// <param name="iPassword"></param>
        /// <param name="iSafeCode"></param>
        /// <param name="ioStatueCode"></param>
        /// <returns></returns>
        public static UserSessionInfo LogOn(string iUserName, string iPassword,string iSafeCode, out string ioStatueCode)
        {
            UserSessionInfo userSession = null;
            ioStatueCode = "";
            try
            {
                // Finds the row whose LoginAccount equals iUserName. The field array and the value
                // array pair up by position.
                User user = User.Find(new String[] { User._.LoginAccount }, new Object[] { iUserName });
                if (null != user)
                {
                    // A soft-deleted account gets UserNoExist, the same code as a missing account,
                    // so callers cannot tell the two apart.
                    if (user.DeletionStateCode == true)
                    {
                        ioStatueCode = OssEnum.StatusCode.UserNoExist.ToString();
                    }
                    else if (!user.IsEffective)
                    {
                        ioStatueCode = OssEnum.StatusCode.UserAccountDisable.ToString();
                    }
                    else
                    {
                        // Compares the stored value with the EncryptMan.DESEncrypt form of the
                        // input, so UserPassword must hold encrypted text, not plain text.
                        if (user.UserPassword.Equals(EncryptMan.DESEncrypt(iPassword)))
                        {
                            userSession = new UserSessionInfo();
                            userSession.UserID = user.ID;
                            userSession.LoginAccount = user.LoginAccount;
                            userSession.UserName = user.UserName;
                            // LoginNum and LastLoginTtime are copied before the row is updated
                            // below, so the session holds the values from before this login. A
                            // stored LoginNum of 4 shows as 4 in the session while the row is
                            // saved with 5.
                            userSession.LoginNum = user.LoginNum;
                            userSession.OrganizationID = user.OrganizationID;
                            userSession.LastLoginTtime = user.LastLoginTtime;
                            userSession.Status = user.Status;
                            userSession.CreatedBy = user.CreatedBy;
                            userSession.CreatedByName = user.CreatedByName;
                            userSession.ModifiedBy = user.ModifiedBy;
                            userSession.ModifiedByName = user.ModifiedByName;
                            // Shifts the history one step: the old current IP and time become the
                            // last ones, and then the current ones take this request's values.
                            // Setting the current values first would lose the old ones.
                            user.LastIP = user.CurrentLoginIP;
                            user.CurrentLoginIP = IPHelper.ClientIP;
                            user.LastLoginTtime = user.CurrentLoginTime;
                            user.CurrentLoginTime = System.DateTime.Now;
                            user.LoginNum++;
                            // If Save throws, the catch below logs the exception and rethrows it,
                            // and no session object is returned.
                            user.Save();
                            userSession.USCreatedTime = System.DateTime.Now;
                            ioStatueCode = OssEnum.StatusCode.LogOnSuccess.ToString();
                        }
                        else
                        {
                            ioStatueCode = OssEnum.StatusCode.PasswordError.ToString();
                        }
                    }
                }
                else
                {
                    ioStatueCode = OssEnum.StatusCode.UserNoExist.ToString();
                }
            }
            catch (Exception _ex)
            {
                // Lookup and save failures are logged through XTrace and then rethrown, so the
                // caller gets the exception instead of a status code.
                XTrace.WriteException(_ex);
                throw _ex;
            }
            // Null on every failure branch, where ioStatueCode holds UserNoExist,
            // UserAccountDisable or PasswordError. On LogOnSuccess it is a filled object that
            // still has to be passed to SetUserSession.
            return userSession;
        }

        /// <summary>
        /// Returns the given instance unchanged and does not touch the session.
        /// </summary>
        public static UserSessionInfo ResetUserSession(UserSessionInfo iUserInfo)
        {
            return iUserInfo;
        }
    }
}
