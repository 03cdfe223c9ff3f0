/*
 * Queues email by writing database rows instead of sending mail directly. A template is looked up
 * by code among non-deleted EmailTemplate rows and its placeholders are replaced. One EmailPush
 * row then holds the subject and content, and one EmailPushSendObject row per recipient links to
 * it by the push's generated ID, so the push must be saved first. EmailSend covers registration,
 * activation-failure and forgotten-password mail, and EmailSendSDKAudit covers SDK audit results.
 * EmailSendApiDoumentUpdate addresses every matching platform provider inside a transaction. The
 * CheckIfSendEmail overloads report whether a matching template exists that is also marked
 * effective.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XCode;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Garvolor.Framework.Common;
using NewLife.Log;
using Garvolor.Dalnoria.Entities;

namespace Garvolor.Dalnoria.OSS.Business.BLL
{
    /// <summary>
    /// 处理邮件发送逻辑
    /// </summary>
    public class EmailPlushComon
    {
        #region 处理邮件发送逻辑
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="ePE">发送邮件的类别</param>
        /// <param name="name">收件人姓名</param>
        /// <param name="account">收件人账号</param>
        /// <param name="pwd">收件人密码</param>
        /// <param name="safeCode">检验码</param>
        public static void EmailSend(OssEnum.EmailPlushEnum ePE, string name, string account, string pwd, string safeCode)
        {
            string templateCode = string.Empty;
            string sendContent = string.Empty;
            UserSessionInfo userInfo = null;
            // Registration and activation-failure mail records the session user as creator.
            // Forgotten-password mail leaves userInfo null, so it is credited to the system sender
            // further down.
            switch (ePE)
            {
                case OssEnum.EmailPlushEnum.MASRegisterActivate:
                    templateCode = "MASRegisterActivate";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
                case OssEnum.EmailPlushEnum.ASSRegisterActivate:
                    templateCode = "ASSRegisterActivate";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
                case OssEnum.EmailPlushEnum.MASFailActivate:
                    templateCode = "MASFailActivate";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
                case OssEnum.EmailPlushEnum.ASSFailActivate:
                    templateCode = "ASSFailActivate";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
                case OssEnum.EmailPlushEnum.MASForgetPassword:
                    templateCode = "MASForgetPassword";
                    break;
                case OssEnum.EmailPlushEnum.ASSForgetPassword:
                    templateCode = "ASSForgetPassword";
                    break;
            }
            try
            {
                // An enum value with no case leaves templateCode empty, and the method then
                // returns without writing any row.
                if (!string.IsNullOrEmpty(templateCode))
                {
                    // Filters only on not-deleted and template code. IsEffective is not checked
                    // here, unlike in CheckIfSendEmail.
                    EmailTemplate emailTemplate1 = EmailTemplate.Find(new string[] { EmailTemplate._.DeletionStateCode, EmailTemplate._.TemplateCode }, new object[] { false, templateCode });
                    if (emailTemplate1 != null)
                    {
                        sendContent = emailTemplate1.EmailContent;
                        // Each placeholder is replaced wherever it appears. For example, the
                        // content "Dear [#name#], code [#safeCode#]" with name A and safeCode 9f3
                        // becomes "Dear A, code 9f3".
                        sendContent = sendContent.Replace("[#name#]", name);
                        sendContent = sendContent.Replace("[#account#]", account);
                        sendContent = sendContent.Replace("[#pwd#]", pwd);
                        sendContent = sendContent.Replace("[#safeCode#]", safeCode);
                    }
                    else
                    {
                        // When no template is found, the call ends quietly with nothing queued.
                        return;
                    }
                    EmailPush emailPush = new EmailPush();
                    emailPush.EmailSubject = emailTemplate1.EmailSubject;
                    emailPush.EmailType = 1;//系统邮件
                    emailPush.EmailContent = sendContent;
                    emailPush.IsRegularlySend = false;
                    // SendTime is set to now and IsRegularlySend to false, so this push is
                    // immediate rather than scheduled.
                    emailPush.SendTime = DateTime.Now;
                    emailPush.SendStatus = 1;//发送中

                    // Without a session user, the row is credited to creator ID 1 under a fixed
                    // system-sender name.
                    if (userInfo == null)
                    {
                        emailPush.CreatedBy = "1";
                        emailPush.CreatedByName = "系统自动发送";
                        emailPush.CreatedOn = DateTime.Now;
                        emailPush.ModifiedBy = "1";
                        emailPush.ModifiedByName = "系统自动发送";
                        emailPush.ModifiedOn = DateTime.Now;
                        emailPush.Save();
                    }
                    else
                    {
                        emailPush.CreatedBy = userInfo.UserID.ToString();
                        emailPush.CreatedByName = userInfo.LoginAccount;
                        emailPush.CreatedOn = DateTime.Now;
                        emailPush.ModifiedBy = userInfo.UserID.ToString();
                        emailPush.ModifiedByName = userInfo.LoginAccount;
                        emailPush.ModifiedOn = DateTime.Now;
                        emailPush.Save();
                    }
                    //保存发送邮件对象表
                    EmailPushSendObject emailPSO = new EmailPushSendObject();
                    // The push ID is only assigned by the Save above, so the recipient row must be
                    // built after it.
                    emailPSO.EmailPushID = emailPush.ID;
                    emailPSO.EmailToName = name;
                    // The account argument is used as the recipient's email address.
                    emailPSO.EmailToAddress = account;
                    emailPSO.SendTime = DateTime.Now;
                    emailPSO.SendStatus = 0;//未发送
                    emailPSO.Save();
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller. No transaction surrounds these writes, so a push row
                // saved before the failure stays in place.
                throw ex;
            }

        }

        /// <summary>
        /// Follows the same queueing path as EmailSend for SDK audit pass or fail notices. The
        /// placeholders cover SDK name, version number and reason instead of password and safe
        /// code, and both cases record the session user as creator.
        /// </summary>
        public static void EmailSendSDKAudit(OssEnum.EmailPlushEnum ePE, string name, string account, string sdkName, string sdkVersionNumber, string reason)
        {
            string templateCode = string.Empty;
            string sendContent = string.Empty;
            UserSessionInfo userInfo = null;
            switch (ePE)
            {
                case OssEnum.EmailPlushEnum.SDKAuditPass:
                    templateCode = "SDKAuditPass";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
                case OssEnum.EmailPlushEnum.SDKAuditFail:
                    templateCode = "SDKAuditFail";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
            }
            try
            {
                if (!string.IsNullOrEmpty(templateCode))
                {
                    EmailTemplate emailTemplate1 = EmailTemplate.Find(new string[] { EmailTemplate._.DeletionStateCode, EmailTemplate._.TemplateCode }, new object[] { false, templateCode });
                    if (emailTemplate1 != null)
                    {
                        sendContent = emailTemplate1.EmailContent;
                        sendContent = sendContent.Replace("[#name#]", name);
                        sendContent = sendContent.Replace("[#account#]", account);
                        sendContent = sendContent.Replace("[#sdkName#]", sdkName);
                        sendContent = sendContent.Replace("[#versionNumber#]", sdkVersionNumber);
                        // The reason is filled in for both outcomes; a template without [#reason#]
                        // simply ignores it.
                        sendContent = sendContent.Replace("[#reason#]", reason);
                    }
                    else
                    {
                        return;
                    }
                    EmailPush emailPush = new EmailPush();
                    emailPush.EmailSubject = emailTemplate1.EmailSubject;
                    emailPush.EmailType = 1;//系统邮件
                    emailPush.EmailContent = sendContent;
                    emailPush.IsRegularlySend = false;
                    emailPush.SendTime = DateTime.Now;
                    emailPush.SendStatus = 1;//发送中

                    if (userInfo == null)
                    {
                        emailPush.CreatedBy = "1";
                        emailPush.CreatedByName = "系统自动发送";
                        emailPush.CreatedOn = DateTime.Now;
                        emailPush.ModifiedBy = "1";
                        emailPush.ModifiedByName = "系统自动发送";
                        emailPush.ModifiedOn = DateTime.Now;
                        emailPush.Save();
                    }
                    else
                    {
                        emailPush.CreatedBy = userInfo.UserID.ToString();
                        emailPush.CreatedByName = userInfo.LoginAccount;
                        emailPush.CreatedOn = DateTime.Now;
                        emailPush.ModifiedBy = userInfo.UserID.ToString();
                        emailPush.ModifiedByName = userInfo.LoginAccount;
                        emailPush.ModifiedOn = DateTime.Now;
                        emailPush.Save();
                    }
                    //保存发送邮件对象表
                    EmailPushSendObject emailPSO = new EmailPushSendObject();
                    emailPSO.EmailPushID = emailPush.ID;
                    emailPSO.EmailToName = name;
                    emailPSO.EmailToAddress = account;
                    emailPSO.SendTime = DateTime.Now;
                    emailPSO.SendStatus = 0;//未发送
                    emailPSO.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends one API-document update notice to platform providers. All recipients share a
        /// single push row, and the template read and every insert sit between BeginTrans and
        /// Commit on EmailTemplate's metadata.
        /// </summary>
        public static void EmailSendApiDoumentUpdate()
        {
            string templateCode = string.Empty;
            string sendContent = string.Empty;
            UserSessionInfo userInfo = null;
            
                // The template code is fixed, so the empty-code check below always passes.
                templateCode = "MasApiDoumentUpdate";
                userInfo = LogOnUtilities.GetUserInfoBySession();            
            try
            {
                // Commit happens only after every recipient row is saved. Any exception goes to
                // the catch, which rolls back, reports the error and rethrows.
                EmailTemplate.Meta.BeginTrans();
                if (!string.IsNullOrEmpty(templateCode))
                {
                    EmailTemplate emailTemplate1 = EmailTemplate.Find(new string[] { EmailTemplate._.DeletionStateCode, EmailTemplate._.TemplateCode }, new object[] { false, templateCode });
                    if (emailTemplate1 != null)
                    {
                        // The content is used as stored, with no placeholder replacement, because
                        // every recipient reads the same push row.
                        sendContent = emailTemplate1.EmailContent;
                        
                    }
                    EmailPush emailPush = new EmailPush();
                    emailPush.EmailSubject = emailTemplate1.EmailSubject;
                    emailPush.EmailType = 1;//系统邮件
                    emailPush.EmailContent = sendContent;
                    emailPush.IsRegularlySend = false;
                    emailPush.SendTime = DateTime.Now;
                    emailPush.SendStatus = 1;//发送中

                    if (userInfo == null)
                    {
                        emailPush.CreatedBy = "1";
                        emailPush.CreatedByName = "系统自动发送";
                        emailPush.CreatedOn = DateTime.Now;
                        emailPush.ModifiedBy = "1";
                        emailPush.ModifiedByName = "系统自动发送";
                        emailPush.ModifiedOn = DateTime.Now;
                        emailPush.Save();
                    }
                    else
                    {
                        emailPush.CreatedBy = userInfo.UserID.ToString();
                        emailPush.CreatedByName = userInfo.LoginAccount;
                        emailPush.CreatedOn = DateTime.Now;
                        emailPush.ModifiedBy = userInfo.UserID.ToString();
                        emailPush.ModifiedByName = userInfo.LoginAccount;
                        emailPush.ModifiedOn = DateTime.Now;
                        emailPush.Save();
                    }
                    //保存发送邮件对象表
                    List<ADPlatformProvider> mAPP = new List<ADPlatformProvider>();
                        // Selects providers that are effective, not deleted and in status 2. Only
                        // CompanyName and LoginEmail of each provider are read below.
                        string strWhere = "select LoginEmail,CompanyName from ADPlatformProvider where IsEffective=1 and DeletionStateCode=0 and Status=2";
                        mAPP = ADPlatformProvider.FindAll(strWhere);
                        //更改邮箱发送对象为媒介方
                        string name = string.Empty;
                       string account=string.Empty;
                       // Writes one recipient row per provider, all pointing at the same push ID.
                       // When no provider matches, the push row is saved with no recipients.
                       foreach (ADPlatformProvider a in mAPP)
                       {
                           name = a.CompanyName;
                           account=a.LoginEmail;
                       
                            EmailPushSendObject emailPSO = new EmailPushSendObject();
                            emailPSO.EmailPushID = emailPush.ID;
                            emailPSO.EmailToName = name;
                            emailPSO.EmailToAddress = account;
                            emailPSO.SendTime = DateTime.Now;
                            emailPSO.SendStatus = 0;//未发送
                            emailPSO.Save();
                        }
                }
                EmailTemplate.Meta.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back first, then logs and emails the error under the OSS subject through
                // ExceptionLogSendMail, then rethrows.
                EmailTemplate.Meta.Rollback();
                ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.OSS, "API更新邮件发送失败：" + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// 判断是否允许发送邮件
        /// </summary>
        /// <param name="ePE"></param>
        /// <returns></returns>
        public static bool CheckIfSendEmail(OssEnum.EmailPlushEnum ePE)
        {
            bool result = false;
            string templateCode = string.Empty;
            string sendContent = string.Empty;
            UserSessionInfo userInfo = null;
            // Enum values with no case leave templateCode empty, so the method returns false
            // without querying.
            switch (ePE)
            {
                case OssEnum.EmailPlushEnum.MASRegisterActivate:
                    templateCode = "MASRegisterActivate";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
                case OssEnum.EmailPlushEnum.ASSRegisterActivate:
                    templateCode = "ASSRegisterActivate";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
                case OssEnum.EmailPlushEnum.MASFailActivate:
                    templateCode = "MASFailActivate";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
                case OssEnum.EmailPlushEnum.ASSFailActivate:
                    templateCode = "ASSFailActivate";
                    userInfo = LogOnUtilities.GetUserInfoBySession();
                    break;
                case OssEnum.EmailPlushEnum.MASForgetPassword:
                    templateCode = "MASForgetPassword";
                    break;
                case OssEnum.EmailPlushEnum.ASSForgetPassword:
                    templateCode = "ASSForgetPassword";
                    break;
            }
            try
            {
                if (!string.IsNullOrEmpty(templateCode))
                {

                    // Requires IsEffective true as well, so a template can exist and still be used
                    // by EmailSend while this check reports false.
                    EmailTemplate model = EmailTemplate.Find(new string[] { EmailTemplate._.DeletionStateCode, EmailTemplate._.IsEffective, EmailTemplate._.TemplateCode }, new object[] { false, true, templateCode });
                    if (model != null)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// Runs the same effective-template check for the fixed API-document-update template code.
        /// </summary>
        public static bool CheckIfSendEmail()
        {
            bool result = false;
                      string templateCode = "MasApiDoumentUpdate";
                      
            try
            {
                if (!string.IsNullOrEmpty(templateCode))
                {

                    EmailTemplate model = EmailTemplate.Find(new string[] { EmailTemplate._.DeletionStateCode, EmailTemplate._.IsEffective, EmailTemplate._.TemplateCode }, new object[] { false, true, templateCode });
                    if (model != null)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion

 
    }
}
