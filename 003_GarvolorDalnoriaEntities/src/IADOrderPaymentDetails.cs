using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 订单投放数据表(订单对应素材的效果数据)
    /// </summary>
    public interface IADOrderPaymentDetails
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
        /// <summary>广告订单素材编码(广告订单素材编码+16位投放时间，如：ADK20160623340001</summary>
        string ADOrderCreativeCode { get; set; }
        /// <summary>素材投放型（普通投放/按天预算/按效果）--白黑白名单投放模式-普通投放，预算投放--按天预算---点击之后  高级投放--按效果</summary>
        int PutInModelType { get; set; }
        /// <summary>请求次数</summary>
        long RequestNum { get; set; }
        /// <summary>曝光次数</summary>
        long ShowNum { get; set; }
        /// <summary>点击次数</summary>
        long ClickNum { get; set; }
        /// <summary>无效曝光数（疑似曝光）</summary>
        long InvalidShowNum { get; set; }
        /// <summary>无效点击数（疑似点击）</summary>
        long InvalidClickNum { get; set; }
        /// <summary>计费曝光数 （系统判断有效的曝光数）</summary>
        long ChargeShowNum { get; set; }
        /// <summary>计费点击数（系统判断有效的点击数）</summary>
        long ChargeClickNum { get; set; }
        /// <summary>消费金额</summary>
        decimal CostAmount { get; set; }
        /// <summary>后台结算金额</summary>
        decimal PaymentAmount { get; set; }
        /// <summary>广告是否投放结束（按天预算的订单，如果一天投放结束，更新为True。）</summary>
        bool IsPutinFinished { get; set; }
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
