using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 视频订单素材表(视频订单和素材关联关系)
    /// </summary>
    public interface IADOrderCreative
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告订单素材编码(广告订单编码+三位流水号，如：ADK20160623340001)</summary>
        string ADOrderCreativeCode { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>广告订单ID</summary>
        long ADOrderID { get; set; }
        /// <summary>原视频素材ID</summary>
        long OriginalADCreativeID { get; set; }
        /// <summary>素材名称</summary>
        string CreativeName { get; set; }
        /// <summary>素材描述</summary>
        string CreativeDescription { get; set; }
        /// <summary>素材类型(ADCreativeType 消息文字等)</summary>
        int CreativeType { get; set; }
        /// <summary>点击效果类型(和原素材对应 webpageTargetUrl ,Tel等)</summary>
        int ClickEffectType { get; set; }
        /// <summary>素材投放型（普通投放/按天预算/按效果）--白黑白名单投放模式-普通投放，预算投放--按天预算---点击之后  高级投放--按效果</summary>
        int PutInModelType { get; set; }
        /// <summary>需求量（按天预算投放时）</summary>
        long Demand { get; set; }
        /// <summary>是否按天预算（1按天预算  2 不是按按天预算） 对应高级投放按效果  (普通投放/按天预算/按效果) IsDailyBudget = 1 :按天预算  IsDailyBudget = 0  and   按效果(当按效果模式时，每天后台会有定时任务，把昨天按效果投放的广告的总订单金额记录下来)： 系统把素材设定为效果计价*50（固定），投放方式设定为效果优先 效果: 请求次数：20/天  （1000） 点击率： 5% 计算出来剩余可投放的额度 （需求量+升值额度（进入应收账款））/ 10 当按效果模式时，OA 点击升值额度调整按钮时，要操作按效果模式的广告订单到效果监控界面，当OA确定后（没有就是重新升值到的数据，有就是修改分层到的数据），系统会把升值额度金额修改为OA填写的总金额。后续流程跟预算一样。</summary>
        bool IsDailyBudget { get; set; }
        /// <summary>日预算数（系统默认为日预算*0.8，不想默认有权限修改功能）</summary>
        int DailyBudget { get; set; }
        /// <summary>投放规则类型(如秒数统计等)</summary>
        int PutInRuleType { get; set; }
        /// <summary>计价标准(广告素材的投放单价)</summary>
        decimal StandardPrice { get; set; }
        /// <summary>总计价:需求量*计价标准</summary>
        decimal TotalPrice { get; set; }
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
        /// <summary>1文字链接 2惊喜弹窗</summary>
        int AdSpaceType { get; set; }
        /// <summary>销售方式 1：CPM 2：CPC 3：CPA</summary>
        int SalesModeID { get; set; }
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
