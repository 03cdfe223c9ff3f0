using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 素材类型属性详细表(素材类型属性详细键值对)
    /// </summary>
    public interface IADOrderCreativeTypeDetail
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
        /// <summary>原素材类型详细ID(用于查找素材类型属性数值)</summary>
        long OriginalADCreativeTypeDetailID { get; set; }
        /// <summary>素材类型(ADCreativeType 文字、富媒体等)</summary>
        int CreativeType { get; set; }
        /// <summary>图片宽度</summary>
        int ImageWidth { get; set; }
        /// <summary>图片高度</summary>
        int ImageHeight { get; set; }
        /// <summary>图片Url地址</summary>
        string ImageUrl { get; set; }
        /// <summary>广告标题(包括广告标题等等)</summary>
        string ADTitle { get; set; }
        /// <summary>广告副标题</summary>
        string ADSubtitle { get; set; }
        /// <summary>广告icon</summary>
        string IconUrl { get; set; }
        /// <summary>HTML5Url</summary>
        string HTML5Url { get; set; }
        /// <summary>背景图URL</summary>
        string BgImageUrl { get; set; }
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
