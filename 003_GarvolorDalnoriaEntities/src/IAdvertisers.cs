using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告主信息基本信息表
    /// </summary>
    public interface IAdvertisers
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>登录账号--Email账户</summary>
        string LoginAccountEmail { get; set; }
        /// <summary>密码</summary>
        string Pwd { get; set; }
        /// <summary>公司名称</summary>
        string CompanyName { get; set; }
        /// <summary>营业执照URL</summary>
        string BusinessLicenseUrl { get; set; }
        /// <summary>公司(详细)地址</summary>
        string CompanyAddress { get; set; }
        /// <summary>法人</summary>
        string ResponsibilityPersonal { get; set; }
        /// <summary>身份证URL</summary>
        string IDCardsUrl { get; set; }
        /// <summary>手机号</summary>
        string Mobile { get; set; }
        /// <summary>办公电话</summary>
        string Tel { get; set; }
        /// <summary>税号(可以为空)</summary>
        string Tax { get; set; }
        /// <summary>邮编</summary>
        string PostCode { get; set; }
        /// <summary>公司(网站)域名</summary>
        string Website { get; set; }
        /// <summary>注册时间</summary>
        DateTime RegisterDate { get; set; }
        /// <summary>登录次数</summary>
        int LoginNum { get; set; }
        /// <summary>上次登录IP</summary>
        string LastIP { get; set; }
        /// <summary>上次登录时间</summary>
        DateTime LastLoginTtime { get; set; }
        /// <summary>本次登录IP</summary>
        string CurrentLoginIP { get; set; }
        /// <summary>本次登录时间</summary>
        DateTime CurrentLoginTime { get; set; }
        /// <summary>绑定手机安全码</summary>
        string SafeCode { get; set; }
        /// <summary>密码过期时间</summary>
        DateTime ExpiredTime { get; set; }
        /// <summary>CRM客户经理ID</summary>
        long CustomerManagerID { get; set; }
        /// <summary>账号状态：0：待填报审核 1：已审核 2：审核中填报修改 3：审核已删除 4：账号已停用</summary>
        int Status { get; set; }
        /// <summary>是否有效广告主信息表ID</summary>
        bool IsEffective { get; set; }
        /// <summary>删除状态</summary>
        bool DeletionStateCode { get; set; }
        /// <summary>创建日期</summary>
        DateTime CreatedOn { get; set; }
        /// <summary>创建人</summary>
        string CreatedBy { get; set; }
        /// <summary>创建人(姓名)</summary>
        string CreatedByName { get; set; }
        /// <summary>修改日期</summary>
        DateTime ModifiedOn { get; set; }
        /// <summary>修改人</summary>
        string ModifiedBy { get; set; }
        /// <summary>修改人(姓名)</summary>
        string ModifiedByName { get; set; }
        /// <summary>编号（ADVxxxxxx，DSP的工作？）</summary>
        string Code { get; set; }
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
