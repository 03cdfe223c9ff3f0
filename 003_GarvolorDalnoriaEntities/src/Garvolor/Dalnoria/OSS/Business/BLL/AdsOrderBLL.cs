/*
 * Changes the state of ad orders for the logged-in operator: it takes an order offline, brings it
 * back, and saves review results. Stop and restart write an operating log entry, set OrderStatus
 * and IsEffective together and stamp the modifier fields from the session. Save stamps the
 * reviewer fields instead and wraps the write in a transaction on the ADOrder entity.
 */
using System;
using Garvolor.Dalnoria.Entities;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.ASS.Common;
using Garvolor.Dalnoria.OSS.AssCommon;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using NewLife.Data;
using Garvolor.Dalnoria.OSS.Business.Models;

namespace Garvolor.Dalnoria.OSS.Business.BLL
{
    public class AdsOrderBLL
    {
        #region 下架、重新上线
        /// <summary>
        /// 下架
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int StopAdsOrder(Int64 id)
        {
            // Marks the order as stopping and no longer effective. The return value is 1
            // regardless of what Save reports.
            var user = LogOnUtilities.GetUserInfoBySession();
            OSS_LogASS.AddOperatingLog(OssEnum.actionType.Stop,AssEnum.OperatingActionObject.AdsOrder, id);
            ADOrder order = ADOrder.Find(ADOrder._.ID, id);
            order.OrderStatus = SafeCast.SafeCastIntForEnum(AssEnum.AdsOrderAuditStatus.AdsOrderStoping);
            order.IsEffective = false;
            order.ModifiedOn = DateTime.Now;
            order.ModifiedBy = user.UserID;
            order.ModifiedByName = user.UserName;
            order.Save();

            return 1;
        }
        /// <summary>
        /// 重新上架
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int RestartAdsOrder(Int64 id)
        {
            var user = LogOnUtilities.GetUserInfoBySession();
            OSS_LogASS.AddOperatingLog(OssEnum.actionType.Restart, AssEnum.OperatingActionObject.AdsOrder , id);
            // Restarting sets IsEffective back to true and the status to accepted, and the caller
            // receives Save's result.
            ADOrder order = ADOrder.FindByID(id);
            order.IsEffective = true;
            order.OrderStatus = SafeCast.SafeCastIntForEnum(AssEnum.AdsOrderAuditStatus.AuditedAccept);
            order.ModifiedOn = DateTime.Now;
            order.ModifiedBy = user.UserID;
            order.ModifiedByName = user.UserName;
            return order.Save();
        }
        /// <summary>
        /// Applies a raw status value to an order that exists; a missing order is left alone. The
        /// Deleted status also flags the row as deleted and not effective, and the stopping status
        /// clears IsEffective, so the flags stay in step with the status.
        /// </summary>
        private static int ToggleAuditStatus(long id, int orderStatus)
        {
            int result = 0;
            ADOrder order = ADOrder.FindByID(id);
            if (null != order)
            {
                order.OrderStatus = orderStatus;
                if (orderStatus == SafeCast.SafeCastIntForEnum( AssEnum.AdsOrderAuditStatus.Deleted))
                {
                    order.DeletionStateCode = true;
                    order.IsEffective = false;
                }
                if (orderStatus == SafeCast.SafeCastIntForEnum(AssEnum.AdsOrderAuditStatus.AdsOrderStoping))
                {
                    order.IsEffective = false;
                }
                order.Save();
            }
            return result;
            
        }
        #endregion

        public static ADOrder Find(Int64 ID)
        {
            return ADOrder.FindByID(ID);
        }

        /// <summary>
        /// Stamps the audit time and reviewer from the session, then saves inside a transaction.
        /// Any exception rolls the transaction back and is not rethrown, so a failure before Save
        /// finishes shows only as a return of 0. The caller's object still carries the new reviewer
        /// stamps either way.
        /// </summary>
        public static int Save(ref ADOrder obj)
        {
            UserSessionInfo user = LogOnUtilities.GetUserInfoBySession();
            int result = 0;
            try
            {
                ADOrder.Meta.BeginTrans();
                obj.AuditTime = DateTime.Now;
                obj.ReviewersID = user.UserID;
                obj.ReviewersName = user.UserName;
                result = obj.Save();
                ADOrder.Meta.Commit();
            }
            catch 
            {
                ADOrder.Meta.Rollback();
            }

            return result;
        }
    }
}
