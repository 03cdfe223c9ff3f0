using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告--应用客户端--SDK显示方式
    /// </summary>
    public interface IADPPSDKShowManner
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台Sdkid（ADPlatformSdkid）</summary>
        long Adppsdkid { get; set; }
        /// <summary>显示方式类型ID：（1：横幅 2：角标 3：中央（固定） 4： 顶部 5：底部 6：中央（浮动） 7：自定义位置） 8：全屏）-- 同时 删除原素材、原目标</summary>
        int ShowMannerTypeID { get; set; }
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
