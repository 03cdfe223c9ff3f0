using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 新版--广告-应用客户端-SDK统计表写入数据表（针对广告创意维度）
    /// </summary>
    public interface IADPPSDKAPPStatistics
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台方ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>SDK为应用类SDK，SDKID</summary>
        long Sdkid { get; set; }
        /// <summary>统计日期</summary>
        DateTime StatisticsDate { get; set; }
        /// <summary>计费模式（1：CPM  2：CPC 3：CPA 4：CPD）</summary>
        int BillingMode { get; set; }
        /// <summary>创意ID</summary>
        long ADCreativeID { get; set; }
        /// <summary>广告名称(广告创意)</summary>
        string ADCreativeName { get; set; }
        /// <summary>应用唯一标识</summary>
        string ApplicationKey { get; set; }
        /// <summary>应用名称</summary>
        string ApplicationName { get; set; }
        /// <summary>请求次数</summary>
        long RequestNum { get; set; }
        /// <summary>曝光次数</summary>
        long ShowNum { get; set; }
        /// <summary>点击次数</summary>
        long ClickNum { get; set; }
        /// <summary>点击率</summary>
        decimal ClickRate { get; set; }
        /// <summary>填充率</summary>
        decimal FillRate { get; set; }
        /// <summary>广告收益</summary>
        decimal AdvertisingRevenue { get; set; }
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
