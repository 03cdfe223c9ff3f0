/*
 * Turns an OssEnum.actionType value into its Chinese display label for operation log text.
 * OSS_LogASS uses it when it builds log messages.
 */
using Garvolor.Dalnoria.OSS.Business;
using OssCommon = Garvolor.Dalnoria.OSS.Business.OssCommon;

namespace Garvolor.Dalnoria.OSS.AssCommon
{
   public class OSSEnumConvert
    {
       /// <summary>
       /// A plain switch, one case per listed action. For example, Add gives "添加", ResetPassword
       /// gives "重置密码" and FinanceReturnFreeze gives "返回冻结金额".
       /// </summary>
       public static string GetActionTypeValue(OssCommon.OssEnum.actionType actionType)
        {

            string strResult = string.Empty;
            switch (actionType)
            {
                case OssCommon.OssEnum.actionType.NoCaption:
                    strResult = "没有";
                    break;
                case OssCommon.OssEnum.actionType.Add:
                    strResult = "添加";
                    break;
                case OssCommon.OssEnum.actionType.Delete:
                    strResult = "删除";
                    break;
                case OssCommon.OssEnum.actionType.Update:
                    strResult = "修改";
                    break;
                case OssCommon.OssEnum.actionType.Select:
                    strResult = "查询";
                    break;
                case OssCommon.OssEnum.actionType.Export:
                    strResult = "导出";
                    break;
                case OssCommon.OssEnum.actionType.Enable:
                    strResult = "启用";
                    break;
                case OssCommon.OssEnum.actionType.Disabled:
                    strResult = "禁用";
                    break;
                case OssCommon.OssEnum.actionType.UserActive:
                    strResult = "用户激活";
                    break;
                case OssCommon.OssEnum.actionType.ModifyPassword:
                    strResult = "修改密码";
                    break;
                case OssCommon.OssEnum.actionType.ResetPassword:
                    strResult = "重置密码";
                    break;
                case OssCommon.OssEnum.actionType.SetDefault:
                    strResult = "设置默认";
                    break;
                case OssCommon.OssEnum.actionType.CancelDefault:
                    strResult = "取消默认";
                    break;
                case OssCommon.OssEnum.actionType.Audit:
                    strResult = "审核";
                    break;
                case OssCommon.OssEnum.actionType.Stop:
                    strResult = "停止";
                    break;
                case OssCommon.OssEnum.actionType.Restart:
                    strResult = "重启";
                    break;
                case OssCommon.OssEnum.actionType.FinanceReturnFreeze:
                    strResult = "返回冻结金额";
                    break;
                        // Login is handled like the other cases and returns "登录".
                        case OssCommon.OssEnum.actionType.Login:
                        strResult="登录";
                        break;
                // Any action value without a case, including a numeric value cast to the enum,
                // yields an empty string rather than an exception. The log text then shows an
                // empty segment between its dashes.
                default:
                    strResult = string.Empty;
                    break;
            }
            return strResult;
        }
    }
}
