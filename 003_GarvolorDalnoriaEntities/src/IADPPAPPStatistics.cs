using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 新版--广告-应用客户端-客户端--应用--SDK统计表写入数据表(统计出客户端--应用--SDK每天的数据)
    /// </summary>
    public interface IADPPAPPStatistics
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>应用ID</summary>
        long Sdkid { get; set; }
        /// <summary>统计日期</summary>
        DateTime StatisticsDate { get; set; }
        /// <summary>应用唯一标识</summary>
        string ApplicationKey { get; set; }
        /// <summary>应用名称</summary>
        string ApplicationName { get; set; }
        /// <summary>曝光次数</summary>
        long ShowNum { get; set; }
        /// <summary>请求次数</summary>
        long RequestNum { get; set; }
        /// <summary>有效点击次数（收益口径)</summary>
        long ClickNum { get; set; }
        /// <summary>用户数</summary>
        long UserNum { get; set; }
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
