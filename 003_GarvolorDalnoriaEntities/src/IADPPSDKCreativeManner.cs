using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 新版广告--应用客户端--SDK类型创意（类型及方式）
    /// </summary>
    public interface IADPPSDKCreativeManner
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台Sdkid（ADPPSdkid）</summary>
        long Adppsdkid { get; set; }
        /// <summary>创意（移动）类型ID 1：banner（固定横向） 2：图文 3：视频 4：插屏 5：开屏 6：原生 7：积分墙 8：推送 9：应用推荐墙  10：浮动 11：视频贴片 12：视频暂停 13：定向视频插片</summary>
        int CreativeMannerTypeID { get; set; }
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
