/*
 * Gathers the constants the back office shares: key names for settings and storage paths, the
 * names of the three systems OSS, MAS and ASS, Chinese captions for logged operations, date format
 * strings, email template keys, data-dictionary category names and integer codes for creative
 * type, click effect, popup mode, creative status and order status. Order status codes use -1 for
 * draft and -10 for all, both below the 0 to 5 range of the other order states.
 */
using Garvolor.Dalnoria.OSS.Business;
using Garvolor.Framework.Common;
using System.Xml.Xsl;
namespace Garvolor.Dalnoria.OSS.Business.OssCommon
{
    public class OssConst
    {
        /// <summary>
        /// Most key constants hold their own name as text, so this is the string "PageSize", a key
        /// name and not a page size.
        /// </summary>
        public const string PageSize = "PageSize";

        public const string PicFileFormat = "PicFileFormat";
        /// <summary>
        /// 投放平台的文件路径
        /// </summary>
        public const string ADPlatformProviderPath = "ADPlatformProviderPath";
        public const string AdppPathBusiness = "AdppPathBusiness";
        public const string AdppPathIDCard = "AdppPathIDCard";
        /// <summary>
        /// Unlike the neighbouring key names, this value has a leading and trailing slash and
        /// differs from its identifier, so it reads as a path segment rather than a key.
        /// </summary>
        public const string AdvertisersPath = "/AdvertisersPath/";
        /// <summary>
        /// SDK文件保存路径
        /// </summary>
        public const string SDKFilesPath = "SDKFilesPath";

        /// <summary>
        /// SDK主路径
        /// </summary>
        public const string SDKPath = "SDKPath";

        /// <summary>
        /// The three system names match the member names of OssEnum.Log, where OSS is 0, MAS is 1
        /// and ASS is 2, so Log.MAS.ToString() yields the same text as MAS.
        /// </summary>
        public const string OSS = "OSS";

        public const string MAS = "MAS";

        public const string ASS = "ASS";


        /// <summary>
        /// The Chinese operation captions from here to Login share their identifiers with
        /// OssEnum.actionType members, so a caption can be found by the enum member's name;
        /// DisableKeyStatus and EnableKeyStatus have no caption here.
        /// </summary>
        public const string NoCaption = "没有";

        public const string Add = "添加";

        public const string Delete = "删除";

        public const string Update = "修改";

        public const string Select = "查询";

        public const string Export = "导出";


        public const string Enable = "启用";

        public const string Disabled = "禁用";

        public const string UserActive = "用户激活";

        public const string ModifyPassword = "修改密码";

        public const string ResetPassword = "重置密码";

        public const string SetDefault = "设置默认";

        public const string CancelDefault = "取消默认";

        public const string Audit = "审核";

        public const string Stop = "停止";

        public const string Restart = "重启";

        public const string FinanceReturnFreeze = "返回冻结金额";

        public const string Login = "登录";

        /// <summary>
        /// OssFormatInfo.FormatLongDateTime formats with this pattern and compares the result to
        /// "0001-01-01 00:00:00", the DateTime.MinValue text under it; changing the pattern without
        /// that literal makes unset dates show as year 0001 instead of blank.
        /// </summary>
        public const string DateTimeLongFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Paired with the "0001-01-01" literal in OssFormatInfo.FormatShortDateTime in the same
        /// way as the long format.
        /// </summary>
        public const string DateTimeShortFormat = "yyyy-MM-dd";

        public const string ActionType = "ActionType";

        public const string LoginUserName = "LoginUserName";
        /// <summary>
        /// Email template keys: each value equals a member name of OssEnum.EmailPlushEnum, so
        /// EmailPlushEnum.SDKAuditPass.ToString() gives "SDKAuditPass"; MasApiDoumentUpdate below
        /// has no enum member.
        /// </summary>
        public const string MASRegisterActivate = "MASRegisterActivate";
        public const string ASSRegisterActivate = "ASSRegisterActivate";
        public const string MASFailActivate = "MASFailActivate";
        public const string ASSFailActivate = "ASSFailActivate";
        public const string MASForgetPassword = "MASForgetPassword";
        public const string ASSForgetPassword = "ASSForgetPassword";
        public const string SDKAuditPass = "SDKAuditPass";
        public const string SDKAuditFail = "SDKAuditFail";

        public const string MasApiDoumentUpdate = "MasApiDoumentUpdate";

        /// <summary>
        /// Messages for a record that was changed or deleted after it was read; both ask the user
        /// to fetch the data again.
        /// </summary>
        public class ErrorMessages
        {
            public const string DataHasModified = "数据已经被修改，请重新获得数据";
            public const string DataHasDeleted = "数据已经被删除，请重新获得数据";
        }

        /// <summary>
        /// Category names for data-dictionary lookups; like the other keys, each value is its own
        /// identifier.
        /// </summary>
        public class DataDictionary
        {
            public const string SDKDisplayType = "SDKDisplayType";
            public const string SDKSystemType = "SDKSystemType";
            public const string ShowType = "ShowType";
            public const string BillingType = "BillingType";
            public const string ISP = "ISP";
            /// <summary>
            /// 广告位类型
            /// </summary>
            public const string AdSpaceType = "AdSpaceType";
            /// <summary>
            /// 客户端类型
            /// </summary>
            public const string ClientType = "ClientType";
            /// <summary>
            /// 设备类型
            /// </summary>
            public const string DeviceType = "DeviceType";
        }





        /// <summary>
        /// 创意类型: 图片
        /// </summary>
        public const int CREATIVE_TYPE_IMAGE = 1;

        /// <summary>
        /// 创意类型: 图文
        /// </summary>
        public const int CREATIVE_TYPE_WORD_IMAGE = 2;

        /// <summary>
        /// 创意类型: HTML5
        /// </summary>
        public const int CREATIVE_TYPE_HTML5 = 3;


        /// <summary>
        /// 创意类型: GIF
        /// </summary>
        public const int CREATIVE_TYPE_GIF = 4;

        /// <summary>
        /// 创意点击效果类型：打开网页
        /// </summary>
        public const int CLICK_EFFECT_OPEN_WEBPAGE = 1;

        /// <summary>
        /// 创意点击效果类型：下载应用
        /// </summary>
        public const int CLICK_EFFECT_DOWNLOAD_APP = 2;

        /// <summary>
        /// 创意点击效果类型：打开全屏图片
        /// </summary>
        public const int CLICK_EFFECT_OPEN_FULLSCREEN_IMAGE = 3;

        /// <summary>
        /// 创意点击效果类型：打电话
        /// </summary>
        public const int CLICK_EFFECT_PHONE = 4;

        /// <summary>
        /// 弹出应用介绍方式：下载
        /// </summary>
        public const int POPUP_MODEL_TYPE_DOWNLOAD = 1;

        /// <summary>
        /// 弹出应用介绍方式：简短介绍
        /// </summary>
        public const int POPUP_MODEL_TYPE_SHORT_INTRODUCE = 2;

        #region 广告创意状态

        /// <summary>
        /// 广告创意状态：待审核
        /// </summary>
        public const int CREATIVITY_STATUS_NOT_START_AUDIT = 0;

        /// <summary>
        /// 广告创意状态：审核通过
        /// </summary>
        public const int CREATIVITY_STATUS_PASS_AUDIT = 1;

        /// <summary>
        /// 广告创意状态：审核未通过
        /// </summary>
        public const int CREATIVITY_STATUS_NOT_PASS_AUDIT = 2;

        /// <summary>
        /// 广告创意状态：已停止
        /// </summary>
        public const int CREATIVITY_STATUS_STOPED = 3;

        /// <summary>
        /// 广告创意状态：已删除
        /// </summary>
        public const int CREATIVITY_STATUS_DELETED = 4;
        #endregion

        public const int ADS_GOALS_DISPLAY_COUNT = 4;

        #region 广告订单状态
        /// <summary>
        /// 全部
        /// </summary>
        public const int ADS_ORDER_AUDIT_STATUS_ALL = -10;

        /// <summary>
        /// 草稿
        /// </summary>
        public const int ADS_ORDER_AUDIT_STATUS_DRAFT = -1;
        /// <summary>
        /// 待审核
        /// </summary>
        public const int ADS_ORDER_AUDIT_STATUS_START = 0;

        /// <summary>
        /// 审核未通过
        /// </summary>
        public const int ADS_ORDER_AUDIT_STATUS_REFUSED = 1;

        /// <summary>
        /// 投放中
        /// </summary>
        public const int ADS_ORDER_AUDIT_STATUS_RUNNING = 2;

        /// <summary>
        /// 已完成
        /// </summary>
        public const int ADS_ORDER_AUDIT_STATUS_COMPLITED = 3;

        /// <summary>
        /// 已停止
        /// </summary>
        public const int ADS_ORDER_AUDIT_STATUS_STOP = 4;

        /// <summary>
        /// 已删除
        /// </summary>
        public const int ADS_ORDER_AUDIT_STATUS_DELETED = 5;

        #endregion



    }
}
