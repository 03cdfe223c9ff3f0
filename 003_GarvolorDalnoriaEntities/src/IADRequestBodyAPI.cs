using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 返回体
    /// </summary>
    public interface IADRequestBodyAPI
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>状态200:无错误;400:参数校验不通过;401:广告请求终端未授权（key未获得授权）;402:广告请求分发平台未授权;500:未知错误;501:余额不足;502:禁止请求（IP被拒绝）</summary>
        int Status { get; set; }
        /// <summary>状态信息</summary>
        string Msg { get; set; }
        /// <summary>广告位宽度，0表示全屏</summary>
        int Width { get; set; }
        /// <summary>广告位高度，0表示全屏</summary>
        int Height { get; set; }
        /// <summary>广告自动切换时间，0表示不允许切换</summary>
        int Refresh { get; set; }
        /// <summary>创意模板类型10:文字链接;11:JPG格式图片;12:JPEG格式图片;13:GIF格式图片;30:HTML5;20:视频</summary>
        int Type { get; set; }
        /// <summary>价格信息</summary>
        decimal Price { get; set; }
        /// <summary>广告类型10:文字链接;11:JPG格式图片;12:JPEG格式图片;13:GIF格式图片;30:HTML5;20:视频</summary>
        int Adtype { get; set; }
        /// <summary>点击响应类型1:外部链接;2:下载链接;3:APP功能页面;4:拨打电话</summary>
        int Clicktype { get; set; }
        /// <summary>对接的分发平台返回的第三方广告模板</summary>
        string Adbody { get; set; }
        /// <summary>创建日期</summary>
        DateTime CreatedOn { get; set; }
        /// <summary>创建人</summary>
        long CreatedBy { get; set; }
        /// <summary>创建人(姓名)</summary>
        string CreatedByName { get; set; }
        /// <summary>修改日期</summary>
        DateTime ModifiedOn { get; set; }
        /// <summary>修改人</summary>
        long ModifiedBy { get; set; }
        /// <summary>修改人(姓名)</summary>
        string ModifiedByName { get; set; }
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
