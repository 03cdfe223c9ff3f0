/*
 * Writes login and operation audit rows for the OSS, MAS and ASS subsystems. The OssEnum.Log value
 * picks the table: OSS rows store a user ID and login name, MAS rows a platform provider ID and
 * name, and ASS rows an advertiser ID and name. Every row records the client IP of the current
 * request and the local current time. Both methods catch and discard every exception, so a failed
 * write never reaches the caller. A Log value outside the three cases writes nothing.
 */
using System;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Garvolor.Dalnoria.Entities;
using XCode;
using Garvolor.Dalnoria.OSS.AssCommon;

namespace Garvolor.Dalnoria.OSS.Business.BLL
{
    /// <summary>
    /// 创建用户操作日志
    /// </summary>
    public class CreateUserOpertionLog
    {

        #region 登录日志

        /// <summary>
        /// 添加登录日志
        /// </summary>
        public static void UserLogOn(OssEnum.Log opertionSystem, long userID, string userName)
        {
            // Any failure, including a database error on Save, is discarded, and the caller gets
            // no sign that the row was not written.
            try
            {
                // The same userID and userName arguments land in differently named columns
                // depending on the subsystem.
                switch(opertionSystem)
                {
                    case OssEnum.Log.OSS:
                        OSSLoginLog ossLoginLog = new OSSLoginLog();
                        ossLoginLog.UserID = userID;
                        ossLoginLog.LoginUserName = userName;
                        ossLoginLog.LoginIP = IPHelper.ClientIP;
                        ossLoginLog.LoginTime = DateTime.Now;
                        ossLoginLog.Save();
                        break;
                    case OssEnum.Log.MAS:
                        MASLoginLog masLoginLog = new MASLoginLog();
                        masLoginLog.ADPlatformProviderID = userID;
                        masLoginLog.ADPlatformProviderName = userName;
                        masLoginLog.LoginIP = IPHelper.ClientIP;
                        masLoginLog.LoginTime = DateTime.Now;
                        masLoginLog.Save();
                        break;
                    case OssEnum.Log.ASS:
                        ASSLoginLog assLoginLog = new ASSLoginLog();
                        assLoginLog.AdvertisersID = userID;
                        assLoginLog.AdvertisersName = userName;
                        assLoginLog.LoginIP = IPHelper.ClientIP;
                        assLoginLog.LoginTime = DateTime.Now;
                        assLoginLog.Save();
                        break;
                }
 
               
            }
            catch
            { }
        }
        #endregion

        #region 操作日志

        /// <summary>
        /// 添加操作日志
        /// </summary>
        public static void UserOperationLog(OssEnum.Log opertionSystem, OssEnum.actionType actionType, string operationDetail, long userID, string userName)
        {
            try
            {
                string sActionType = string.Empty;
                // The action enum is converted to its stored text once, before the switch, so all
                // three tables hold the same text for the same action.
                sActionType = OSSEnumConvert.GetActionTypeValue(actionType);
                switch (opertionSystem)
                {
                    case OssEnum.Log.OSS:
                        OSSOperationLog ossOperationLog = new OSSOperationLog();
                        ossOperationLog.ActionType = sActionType;
                        ossOperationLog.OperationDetail = operationDetail;
                        ossOperationLog.UserID = userID;
                        ossOperationLog.LoginUserName = userName;
                        ossOperationLog.OperationIP = IPHelper.ClientIP;
                        // The OSS table's time column is named OperrationTime, while the MAS and
                        // ASS tables use OperationTime.
                        ossOperationLog.OperrationTime = DateTime.Now;
                        ossOperationLog.Save();                        
                        break;
                    case OssEnum.Log.MAS:
                        MASOperationLog masOperationLog = new MASOperationLog();
                        masOperationLog.ActionType = sActionType;
                        masOperationLog.OperationDetail = operationDetail;
                        masOperationLog.ADPlatformProviderID = userID;
                        masOperationLog.ADPlatformProviderName = userName;
                        masOperationLog.OperationIP = IPHelper.ClientIP;
                        masOperationLog.OperationTime = DateTime.Now;
                        masOperationLog.Save();                        
                        break;
                    case OssEnum.Log.ASS:
                        ASSOperationLog assOperationLog = new ASSOperationLog();
                        assOperationLog.ActionType = sActionType;
                        assOperationLog.OperationDetail = operationDetail;
                        assOperationLog.AdvertisersID = userID;
                        assOperationLog.AdvertisersName = userName;
                        assOperationLog.OperationIP = IPHelper.ClientIP;
                        assOperationLog.OperationTime = DateTime.Now;
                        assOperationLog.Save();                      
                        break;
                }
                
                
               
            }
            catch 
            {  }
        }
        #endregion
    }
}
