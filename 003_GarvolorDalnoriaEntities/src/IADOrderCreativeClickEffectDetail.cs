using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 点击效果详细表
    /// </summary>
    public interface IADOrderCreativeClickEffectDetail
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>广告订单ID</summary>
        long ADOrderID { get; set; }
        /// <summary>广告订单素材ID</summary>
        long ADOrderCreativeID { get; set; }
        /// <summary>原点击效果详细ID(用于查找点击效果属性数值)</summary>
        long OriginalADCreativeEffectDetailID { get; set; }
        /// <summary>点击效果类型(和原素材对应 webpageTargetUrl ,Tel等)</summary>
        int ClickEffectType { get; set; }
        /// <summary>目标URL(网页跳转地址)</summary>
        string WebPageTargetUrl { get; set; }
        /// <summary>电话号码</summary>
        string Tel { get; set; }
        /// <summary>全屏Icon的URL地址</summary>
        string FullScreenIconUrl { get; set; }
        /// <summary>弹窗类型(1普通站内弹框  2QQ弹窗)</summary>
        int PopupModelType { get; set; }
        /// <summary>应用类型(1网络链接及其他 2应用软件   当选择应用类型为应用软件时，需要填写以下数据)</summary>
        int AppType { get; set; }
        /// <summary>应用名称</summary>
        string AppName { get; set; }
        /// <summary>下载地址</summary>
        string DownloadUrl { get; set; }
        /// <summary>是否上传应用程序(true 上传   false 不上传, 默认为false)</summary>
        bool IsUploadFileApp { get; set; }
        /// <summary>图标</summary>
        string Icon { get; set; }
        /// <summary>应用描述</summary>
        string AppDescription { get; set; }
        /// <summary>应用截图</summary>
        string AppScreenshot { get; set; }
        #endregion
        #region 方法

        /// <summary>
        /// 表实体的扩展属性索引器
        /// </summary>
        /// <param name="name">扩展属性名</param>
        /// <returns>扩展属性值</returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
