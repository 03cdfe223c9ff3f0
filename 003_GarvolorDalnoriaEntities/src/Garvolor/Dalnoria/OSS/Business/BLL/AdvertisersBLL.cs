/*
 * Reads and saves advertiser records through XCode entities. SelectAdsNumberById counts an
 * advertiser's live ad orders, and SelectAdvertisersBalanceById reads the balance from the
 * advertiser's detail row. CreateAdvertisers first has ResetAdvertisersInfo stamp the audit fields
 * from the session user. It then gives a never-logged-in Incomplete account new credentials, which
 * may include queuing an activation email through EmailPlushComon. Finally it inserts or updates
 * the row. A new advertiser is saved before its AdvertisersDetailInfo row, because the detail row
 * is linked by the generated advertiser ID, and each save is followed by an operation log entry.
 */
using System;
using System.Linq;
using System.Text;
using XCode;
using NewLife.Log;
using Garvolor.Dalnoria.Entities;
using Garvolor.Dalnoria.ASS.Common;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Garvolor.Dalnoria.OSS.AssCommon;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.OSS.Business.BLL
{
   public class AdvertisersBLL
    {
       
        #region 重置用户关设置

        #region 根据广告主编号获取 广告数
        /// <summary>
        /// 根据广告主编号获取 广告数
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static int  SelectAdsNumberById(Int64 Id)
        {
            int recordCount = 0;
            StringBuilder sbWhere = new StringBuilder();
            // The constant 1 = 1 lets every following clause start with and, whichever clauses are
            // appended.
            sbWhere.Append(" 1 = 1 ");
            sbWhere.AppendFormat(" and {0} = {1}", ADOrder._.AdvertisersID, Id);
            sbWhere.AppendFormat(" and {0} = {1}", ADOrder._.DeletionStateCode, 0);
            sbWhere.AppendFormat(" and {0} = {1}", ADOrder._.IsEffective, 1);
            // The four enum values are joined into a comma list, so only orders in Advertising,
            // Draft, WaitAudit or WaitCheck status are counted; orders in any other status are
            // left out.
            sbWhere.AppendFormat(" and {0} in ({1})", ADOrder._.OrderStatus, (int)AssEnum.OrderStatusEnum.Advertising + "," +((int)AssEnum.OrderStatusEnum.Draft+"," +(int)AssEnum.OrderStatusEnum.WaitAudit+","+ (int)AssEnum.OrderStatusEnum.WaitCheck));
            // FindCount returns the number of ADOrder rows matching the assembled condition, and
            // this is not a list of the orders.
            recordCount = ADOrder.FindCount(sbWhere.ToString());
            return recordCount;
        }
        #endregion

        #region 根据广告主编号获取 余额

        /// <summary>
        /// 根据广告主编号获取 余额
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static decimal  SelectAdvertisersBalanceById(Int64 Id)
        {
            // Stays zero when Id is not positive or no detail row exists, so a caller cannot tell
            // a missing advertiser from a zero balance.
            decimal price = new decimal();
            AdvertisersDetailInfo advInfo = null;
            if (Id > 0)
            {
                // The detail row is matched on its AdvertisersID link column, not on the detail
                // row's own ID.
                advInfo = AdvertisersDetailInfo.Find(AdvertisersDetailInfo._.AdvertisersID, Id);

                if (null != advInfo)
                {
                    price = advInfo.AccountBalance;
                }
            }
            return price;
        }
        #endregion

        #region 创建更改时，重置广告主信息

        /// <summary>
        /// 创建广告主信息，如果广告主安全码为空创建，如果密码为空则创建密码
        /// </summary>
        /// <param name="advertisers"></param>
        /// <param name="IsSendEmail">是否需要发送邮件</param>
        /// <returns></returns>
        public static bool CreateAdvertisers(Advertisers advertisers,bool IsSendEmail)
        {
            string password = string.Empty;
            bool isSuccess = true;

            if (null != advertisers)
            {

                // Must run before the branch below; it reads the session user and chooses creator
                // or modifier stamping by whether ID is already positive.
                ResetAdvertisersInfo(ref advertisers);

                // The test also holds on updates, so re-saving an account that has never logged in
                // and is still Incomplete replaces its safe code, expiry and password each time.
                if (advertisers.LoginNum < 1 && advertisers.Status == (int)AssEnum.AdvertisersCheckEnum.Incomplete)//OSS生成的第一次登录的账号，
                {
                    advertisers.Status =(int)  AssEnum.AdvertisersCheckEnum.Incomplete;//未提交完成
                    // A new GUID with its hyphens removed gives a 32-character hexadecimal safe
                    // code.
                    advertisers.SafeCode = Guid.NewGuid().ToString().Replace("-", "");
                    // The expiry is three days after the server's local current time.
                    advertisers.ExpiredTime = DateTime.Now.AddDays(3);
                    password = RandomCharacters.GetRnd(6, true, true, true, false, "D");
                    // The six-character plain password lives only in the local variable; the
                    // entity keeps the DES-encrypted form.
                    advertisers.Pwd=EncryptMan.DESEncrypt(password);
                    // Mail is queued only when an effective ASSRegisterActivate template exists
                    // and the caller asked for it. The plain password is recovered by decrypting
                    // the stored value.
                    if (EmailPlushComon.CheckIfSendEmail(OssEnum.EmailPlushEnum.ASSRegisterActivate) && IsSendEmail)
                    {
                        EmailPlushComon.EmailSend(OssEnum.EmailPlushEnum.ASSRegisterActivate,advertisers.ResponsibilityPersonal ,advertisers.LoginAccountEmail ,EncryptMan.DESDecrypt(advertisers.Pwd ), advertisers.SafeCode);
                    }
                 }
                // An ID below 1 means the row has not yet been inserted.
                if (advertisers.ID < 1)
                {
                    //配置广告主时，添加广告主信息，返回ID给广告主明细使用

                    advertisers.Save();
                    // Save assigns advertisers.ID, and both this log entry and the detail link
                    // below need it, so Save must come first.
                    OSS_LogASS.AddOperatingLog(OssEnum.actionType.Add, AssEnum.OperatingActionObject.Advertiser, advertisers.ID); //记录日志
                    AdvertisersDetailInfo advInfo = new AdvertisersDetailInfo();
                    advInfo.AdvertisersID = advertisers.ID;//使用广告主编号关联

                    // The new detail row has only its link set; the balance and the other fields
                    // keep their defaults.
                    advInfo.Save();
                    OSS_LogASS.AddOperatingLog(OssEnum.actionType.Add, AssEnum.OperatingActionObject.AdvertisersDetail, advInfo.ID); //记录日志
                }
                else
                {
                    advertisers.Update();
                    OSS_LogASS.AddOperatingLog(OssEnum.actionType.Update, AssEnum.OperatingActionObject.Advertiser, advertisers.ID);
                    //记录日志
                    
                }
            }
            else
            {
                // A null advertiser is the only case that returns false; an exception from Save or
                // Update reaches the caller instead.
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// 重置登录时，修改广告主信息
        /// </summary>
        /// <param name="advertisers"></param>
        public static void ResetAdvertisersInfo(ref Advertisers advertisers)
        {
            // The session user is dereferenced below without a null check, so this method needs a
            // logged-in session.
            UserSessionInfo user = LogOnUtilities.GetUserInfoBySession();
            if (null != advertisers)
            {
                // For an existing row, only the modifier fields change, so the original creator
                // and the registration date are kept.
                if (advertisers.ID > 0)//修改
                {
                    advertisers.ModifiedBy = user.UserID.ToString();
                    advertisers.ModifiedByName = user.LoginAccount;
                    advertisers.ModifiedOn = DateTime.Now;

                }
                else     //添加
                {

                    // A new row takes creator, modifier and registration values from the same
                    // session user and the current time.
                    advertisers.ModifiedBy = user.UserID.ToString();
                    advertisers.ModifiedByName = user.LoginAccount;
                    advertisers.CreatedBy = user.UserID.ToString();
                    advertisers.CreatedByName = user.LoginAccount;
                    advertisers.CreatedOn = DateTime.Now;
                    advertisers.ModifiedOn = DateTime.Now;
                    advertisers.RegisterDate = DateTime.Now;
                    

                }
            }
        }
        #endregion

        #endregion
    }
}
