using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 新版--广告-应用客户端-客户端--应用--SDK统计表
    /// </summary>
    public interface IADPPDataOverview
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台方ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>SDKID</summary>
        long Sdkid { get; set; }
        /// <summary>SDK名称</summary>
        string SDKName { get; set; }
        /// <summary>SDK版本编号</summary>
        string SDKVersionNumber { get; set; }
        /// <summary>平台类型ID</summary>
        int PlatformTypeID { get; set; }
        /// <summary>平台类型名称</summary>
        string PlatformTypeName { get; set; }
        /// <summary>请求次数</summary>
        long RequestNum { get; set; }
        /// <summary>显示次数</summary>
        long ShowNum { get; set; }
        /// <summary>点击次数</summary>
        long ClickNum { get; set; }
        /// <summary>累计收益</summary>
        decimal CumulativeRevenue { get; set; }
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
