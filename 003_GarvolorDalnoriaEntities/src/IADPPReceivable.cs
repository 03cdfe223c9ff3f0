using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告--应用客户端--应收账款明细表
    /// </summary>
    public interface IADPPReceivable
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台方ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>登录账号(等于Email账号)</summary>
        string EmailAccount { get; set; }
        /// <summary>平台名称（汇款方--冗余评估转款方账户）</summary>
        string PlatformName { get; set; }
        /// <summary>汇款流水号</summary>
        string TransactionNumber { get; set; }
        /// <summary>汇款日期</summary>
        DateTime PlayMoneyDate { get; set; }
        /// <summary>汇款金额（分成收益）</summary>
        decimal PlayMoneyAmount { get; set; }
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
        /// <summary>结算周期开始时间</summary>
        DateTime CycleStartDate { get; set; }
        /// <summary>结算周期结算结束日期</summary>
        DateTime CycleEndDate { get; set; }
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
