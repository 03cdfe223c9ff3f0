using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告主投放数据日报表
    /// </summary>
    public interface IAdvertisesDetailDataReport
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>广告订单ID</summary>
        long ADOrderID { get; set; }
        /// <summary>广告素材ID</summary>
        long ADCreativeID { get; set; }
        /// <summary>广告投放日期(记录日期)</summary>
        DateTime AdBroadcastDate { get; set; }
        /// <summary>请求数</summary>
        long RequestNum { get; set; }
        /// <summary>曝光数</summary>
        long ShowNum { get; set; }
        /// <summary>曝光费用</summary>
        decimal ShowCost { get; set; }
        /// <summary>点击数</summary>
        long ClickNum { get; set; }
        /// <summary>点击费用</summary>
        decimal ClickCost { get; set; }
        /// <summary>独立受众数</summary>
        long IndependentAudienceNum { get; set; }
        /// <summary>消费金额(曝光费用+点击费用)</summary>
        decimal CostAmount { get; set; }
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
