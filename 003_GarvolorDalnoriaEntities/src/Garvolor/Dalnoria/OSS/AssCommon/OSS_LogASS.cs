/*
 * Builds a readable operation log message from an action type, an object kind and an object ID,
 * then passes it to CreateUserOpertionLog. AddOperatingLog fills in the log channel and the
 * current session user.
 */
using Garvolor.Dalnoria.ASS.Common;
using Garvolor.Dalnoria.OSS.Business.BLL;
using Garvolor.Dalnoria.OSS.Business.OssCommon;

namespace Garvolor.Dalnoria.OSS.AssCommon
{
   public class OSS_LogASS
    {
        public static void AddAssOperatingLog(OssEnum.Log log, OssEnum.actionType operatingActionType, AssEnum.OperatingActionObject operatingActionObject, long objectId, string OpreaName, long OpreaId)
        {
            string OperatingAction = string.Empty;

            string operatingActionTypeValue = string.Empty;
            string operatingActionObjectValue = string.Empty;

            operatingActionTypeValue = OSSEnumConvert.GetActionTypeValue(operatingActionType);
            operatingActionObjectValue = ASSEnumConvert.GetOperatingActionObjectValue(operatingActionObject);
            // The object label appears twice. For operator "op", action Add and object label "X"
            // with ID 42, the text is "op-添加-X-X标识ID为：[42]".
            OperatingAction = OpreaName + "-" + operatingActionTypeValue + "-" + operatingActionObjectValue + "-" + operatingActionObjectValue + "标识ID为：[" + objectId + "]";

            CreateUserOpertionLog.UserOperationLog(log, operatingActionType, OperatingAction, OpreaId, OpreaName);
        }

        public static void AddOperatingLog(OssEnum.actionType operatingActionType, AssEnum.OperatingActionObject operatingActionObject, long objectId)
        {
            // Always logs to the OSS channel. GetUserInfoBySession is called twice: once for
            // LoginAccount as the operator name and once for UserID as the operator ID.
            AddAssOperatingLog(OssEnum.Log.OSS, operatingActionType, operatingActionObject, objectId, LogOnUtilities.GetUserInfoBySession().LoginAccount, LogOnUtilities.GetUserInfoBySession().UserID);
        }

    }
}
