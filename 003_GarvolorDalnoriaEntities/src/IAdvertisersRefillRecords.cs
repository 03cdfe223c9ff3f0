using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告主账号充值记录表
    /// </summary>
    public interface IAdvertisersRefillRecords
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>交易流水号--全局唯一（ADK前缀 + 年 + GUID取node 增保持唯一性），如：ADK2016053102301110</summary>
        string TransactionNumber { get; set; }
        /// <summary>交易类型(ADRefillType 广告充值等)</summary>
        int TransactionTypeID { get; set; }
        /// <summary>交易支付状态(0:未支付 1.支付中 2支付成功 3支付失败)</summary>
        int PaymentStatus { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>登录账号--Email账户</summary>
        string AdvertisersEmail { get; set; }
        /// <summary>法人</summary>
        string ResponsibilityPersonal { get; set; }
        /// <summary>手机号(或者办公电话)</summary>
        string MobileOrTel { get; set; }
        /// <summary>充值金额</summary>
        decimal RechargeAmount { get; set; }
        /// <summary>交易涉及账户金额(充值前账户余额)</summary>
        decimal AccountBalanceBTransaction { get; set; }
        /// <summary>交易涉及可用余额(充值前可用余额)</summary>
        decimal AvailableBalanceBTransaction { get; set; }
        /// <summary>交易涉及账户金额(充值后账户余额)</summary>
        decimal AccountBalanceATransaction { get; set; }
        /// <summary>交易涉及可用余额(充值后可用余额)</summary>
        decimal AvailableBalanceATransaction { get; set; }
        /// <summary>申请人ID</summary>
        long ApplicantsID { get; set; }
        /// <summary>申请人姓名</summary>
        string ApplicantsName { get; set; }
        /// <summary>申请时间</summary>
        DateTime ApplicantsTime { get; set; }
        /// <summary>审核状态(10通过 20未通过 30已删除)</summary>
        int AuditStatus { get; set; }
        /// <summary>审核原因</summary>
        string AuditReason { get; set; }
        /// <summary>审核时间</summary>
        DateTime AuditDate { get; set; }
        /// <summary>审核人ID</summary>
        long AuditUserID { get; set; }
        /// <summary>审核人姓名</summary>
        string AuditUserName { get; set; }
        /// <summary>删除状态</summary>
        bool DeletionStateCode { get; set; }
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
