/*
 * Nests the back office's enums inside OssEnum: the login result, the type of a logged operation,
 * status sets for ad platform providers, advertiser users, SDK keys and platform keys, and the
 * transaction, validity, payment, audit, log and email template kinds. Other code relies on the
 * numbers: ADPlatformProviderStatus and ADPlatformKeyStatus match the switch cases in
 * OssFormatInfo, and OssFormatInfo casts an int to AdvertisersUserStatus. Enums without explicit
 * values number their members by position, so reordering or inserting a member changes those
 * codes.
 */
namespace Garvolor.Dalnoria.OSS.Business.OssCommon
{
    public class OssEnum
    {


        /// <summary>
        /// Only Error is given a value; the rest follow by position, so UserNoExist is 1,
        /// PasswordError 2, LogOnDeny 3, LogOnSuccess 4 and UserAccountDisable 5.
        /// </summary>
        public enum StatusCode
        {
            Error = 0,
            UserNoExist,
            PasswordError,
            //账号禁止访问
            LogOnDeny,
            LogOnSuccess,
            //账号禁用
            UserAccountDisable
        }

        /// <summary>
        /// Members up to Login are numbered by position, from NoCaption 0 through Login 16; the
        /// last three jump to 24, 25 and 26, leaving 17 to 23 unused, and a member added after
        /// Login without a value would take 17.
        /// </summary>
        public enum actionType
        {
            NoCaption = 0,

            Add,

            Delete,

            Update,

            Select,

            Export,

            Enable,

            Disabled,

            UserActive,

            ModifyPassword,

            ResetPassword,

            SetDefault,

            CancelDefault,

            Audit,

            Stop,

            Restart,

            Login,
            FinanceReturnFreeze = 24,
            DisableKeyStatus = 25,
            EnableKeyStatus = 26
        }

        /// <summary>
        /// Codes 0 to 4 are the cases OssFormatInfo.ADPlatformProviderStatus turns into text, and
        /// they are the same numbers AdvertisersUserStatus uses for its matching states.
        /// </summary>
        public enum ADPlatformProviderStatus
        {
            /// <summary>
            /// 未激活
            /// </summary>
            NotActivated = 0,

            /// <summary>
            /// 激活失败
            /// </summary>
            ActivationFail = 1,

            /// <summary>
            /// 已启用
            /// </summary>
            Enable = 2,

            /// <summary>
            /// 已停用
            /// </summary>
            Disabled = 3,
            /// <summary>
            /// 已删除
            /// </summary>
            Deleted = 4,
        }

        public enum AdvertisersUserSelectIndex
        {
            All = -1,
            CompanyName = 0,
            ResponsibilityPersonal = 1,
            LoginEmail = 2,
            Status = 3,
        }

        /// <summary>
        /// 广告主用户状态
        /// </summary>
        public enum AdvertisersUserStatus
        {
            /// <summary>
            /// 全部
            /// </summary>
            ALL = -1,
            /// <summary>
            /// 未激活
            /// </summary>
            NotActivate = 0,

            /// <summary>
            /// 激活失败
            /// </summary>
            ActivateFailure = 1,
            /// <summary>
            /// 已启用
            /// </summary>
            Enabled = 2,
            /// <summary>
            /// 已停用
            /// </summary>
            Disabled = 3,
            /// <summary>
            /// 删除
            /// </summary>
            Delete = 4,
        }

        /// <summary>
        /// SDK KEY 审核状态
        /// </summary>
        public enum ADPPSDKStatusEnum
        {
            /// <summary>
            /// Both 3 and 4 mean the audit passed; they differ only in whether the key runs or is
            /// stopped.
            /// </summary>
            NoUpload = 0,
            NoAudit = 1,
            AuditNoPass = 2,
            AuditPassRun = 3,
            AuditPassStop = 4,
            Delete=5,
        }

        /// <summary>
        /// 交易类型
        /// </summary>
        public enum TransactionType
        {
            /// <summary>
            /// 所有
            /// </summary>
            All = 0,
            /// <summary>
            /// 在线议价
            /// </summary>
            LineReservation = 1,
            /// <summary>
            /// 在线竞价
            /// </summary>
            LineAtOnce = 2,
            /// <summary>
            /// 网银汇款
            /// </summary>
            OnlineBanking = 3,
            /// <summary>
            /// 支付宝
            /// </summary>
            Alipay = 4
        }

        /// <summary>
        /// 有效性类型
        /// </summary>
        public enum ValidityType
        {
            /// <summary>
            /// 所有
            /// </summary>
            All = 0,
            /// <summary>
            /// 有效
            /// </summary>
            Valid = 1,
            /// <summary>
            /// 已失效
            /// </summary>
            Expired = 2
        }

        /// <summary>
        /// 支付状态
        /// </summary>
        public enum PaymentStatus
        {
            No = 0,
            Yes = 1
        }

        public enum AuditStatus
        {
            /// <summary>
            /// The codes follow the creative status constants in OssConst, where 1 is passed and 2
            /// is refused, and not the order status codes, where 1 is refused.
            /// </summary>
            WaitAudit = 0,
            AuditPassed = 1,
            AuditRefuse = 2
        }

        /// <summary>
        /// 系统日志名枚举
        /// </summary>
        public enum Log
        {
            OSS = 0,
            MAS = 1,
            ASS = 2,
        }

        /// <summary>
        /// 邮件模板
        /// </summary>
        public enum EmailPlushEnum
        {
            /// <summary>
            /// MAS注册通知激活码邮件
            /// </summary>
            MASRegisterActivate,
            /// <summary>
            /// ASS注册通知激活码邮件
            /// </summary>
            ASSRegisterActivate,
            /// <summary>
            /// MAS注册未通过原因邮件
            /// </summary>
            MASFailActivate,
            /// <summary>
            /// ASS注册未通过原因邮件
            /// </summary>
            ASSFailActivate,
            /// <summary>
            /// MAS忘记密码验证码邮件
            /// </summary>
            MASForgetPassword,
            /// <summary>
            /// ASS忘记密码验证码邮件
            /// </summary>
            ASSForgetPassword,
            /// <summary>
            /// No member has an explicit value, so they run from MASRegisterActivate 0 to
            /// SDKAuditFail 7 in declaration order.
            /// </summary>
            SDKAuditPass,
            SDKAuditFail,
        }

        /// <summary>
        /// ADPlatformKeyStatus
        /// </summary>
        public enum ADPlatformKeyStatus
        {
            /// <summary>
            /// The values are explicit, so listing Enabled before Disabled does not change them;
            /// OssFormatInfo.ADPlatformKeyStatus maps 1 to stopped and 2 to enabled.
            /// </summary>
            Enabled = 2,
            Disabled = 1,

        }


    }
}
