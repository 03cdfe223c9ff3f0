using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 投放价格（广告-应用客户端-采购流量销售价格）
    /// </summary>
    public interface IAdvertisersDeliveryPrice
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告位Key</summary>
        string PriceConfigurationItems { get; set; }
        /// <summary>按曝光量出价(元/千次)</summary>
        decimal ShowAmountPutInPrice { get; set; }
        /// <summary>按流量出价(元/G)</summary>
        decimal TrafficPutInPrice { get; set; }
        /// <summary>展示按投放平台价格涨幅(%)</summary>
        decimal ShowPutInPlatFormPt { get; set; }
        /// <summary>展示按投放地域范围（普通地域）价格涨幅(%)</summary>
        decimal ShowSpecificGeographicPt { get; set; }
        /// <summary>展示按投放圈层范围（圈定区域）价格涨幅(%)</summary>
        decimal ShowDelineationGeographicPt { get; set; }
        /// <summary>展示按投放指定时间段（全天）价格涨幅(%)</summary>
        decimal ShowPutInDatePt { get; set; }
        /// <summary>展示按移动网络类型价格涨幅(%)</summary>
        decimal ShowMobileNetWorkPt { get; set; }
        /// <summary>展示按联通网络类型价格涨幅(%)</summary>
        decimal ShowNetWorkPutInPt { get; set; }
        /// <summary>展示按投放指定性别价格涨幅(%)</summary>
        decimal ShowSexPutInPt { get; set; }
        /// <summary>展示按投放年龄段价格涨幅(%)</summary>
        decimal ShowAgeSectionPutInPt { get; set; }
        /// <summary>流量按投放平台价格涨幅(%)</summary>
        decimal TrafficPutInPlatFormPt { get; set; }
        /// <summary>流量按投放地域范围（普通地域）价格涨幅(%)</summary>
        decimal TrafficSpecificGeographicPt { get; set; }
        /// <summary>流量按投放圈层范围（圈定区域）价格涨幅(%)</summary>
        decimal TrafficDelineationGeographicPt { get; set; }
        /// <summary>流量按投放指定时间段（全天）价格涨幅(%)</summary>
        decimal TrafficPutInDatePt { get; set; }
        /// <summary>流量按移动网络类型价格涨幅(%)</summary>
        decimal TrafficMobileNetWorkPt { get; set; }
        /// <summary>流量按联通网络类型价格涨幅(%)</summary>
        decimal TrafficNetWorkPutInPt { get; set; }
        /// <summary>流量按投放指定性别价格涨幅(%)</summary>
        decimal TrafficSexPutInPt { get; set; }
        /// <summary>流量按投放年龄段价格涨幅(%)</summary>
        decimal TrafficAgeSectionPutInPt { get; set; }
        /// <summary>是否默认</summary>
        bool IsDefault { get; set; }
        /// <summary>
        /// 开始时间-特定区间节点
        /// </summary>
        DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间-特定区间节点
        /// </summary>
        DateTime EndTime { get; set; }
        /// <summary>排序</summary>
        int SortCode { get; set; }
        /// <summary>是否有效</summary>
        bool IsEffective { get; set; }
        /// <summary>删除状态</summary>
        bool DeletionStateCode { get; set; }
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
