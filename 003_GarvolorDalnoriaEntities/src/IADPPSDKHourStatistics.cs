using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 2016 版-SDK-小时报表写入数据
    /// </summary>
    public interface IADPPSDKHourStatistics
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台方ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>SDKID</summary>
        long Sdkid { get; set; }
        /// <summary>统计日期</summary>
        DateTime StatisticsDate { get; set; }
        /// <summary>统计的具体时间点（如：20160101020000）</summary>
        string ReportTime { get; set; }
        /// <summary>请求数</summary>
        long RequestNum { get; set; }
        /// <summary>显示数</summary>
        long ShowNum { get; set; }
        /// <summary>点击数</summary>
        long ClickNum { get; set; }
        /// <summary>广告数</summary>
        long ADNum { get; set; }
        /// <summary>显示收益</summary>
        decimal ShowIncome { get; set; }
        /// <summary>点击收益</summary>
        decimal ClickIncome { get; set; }
        /// <summary>当日总收益</summary>
        decimal DayIncome { get; set; }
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
