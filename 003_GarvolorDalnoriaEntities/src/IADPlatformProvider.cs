/*
 * Describes one distribution-platform account record as read-write properties with no behaviour of
 * their own. The record holds login credentials and the company and contact details. It keeps
 * paired login-tracking fields, with LastIP and LastLoginTtime beside CurrentLoginIP and
 * CurrentLoginTime. It also carries a Status code, the IsEffective and DeletionStateCode flags,
 * audit columns, and platform key fields. CreatedBy and ModifiedBy are strings here, while several
 * sibling entities such as IADPlatformProviderContractPrice type them as long, so code that copies
 * audit columns between these entities must convert. The string indexer returns object values for
 * named extension attributes beyond the fixed properties, so callers must cast what it returns.
 */
using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 新版--广告-应用客户端-分发平台信息表
    /// </summary>
    public interface IADPlatformProvider
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>登录账号--Email账户</summary>
        string LoginEmail { get; set; }
        /// <summary>登录密码</summary>
        string LoginPassword { get; set; }
        /// <summary>公司名称</summary>
        string CompanyName { get; set; }
        /// <summary>媒体名称</summary>
        string PlatformName { get; set; }
        /// <summary>平台(媒体)域名</summary>
        string ADPlatformUrl { get; set; }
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
        /// <summary>传真</summary>
        string Fax { get; set; }
        /// <summary>邮编</summary>
        string PostCode { get; set; }
        /// <summary>公司网站</summary>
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
        /// <summary>登录安全码</summary>
        string LoginSafeCode { get; set; }
        /// <summary>密码过期时间</summary>
        DateTime ExpiredTime { get; set; }
        /// <summary>用户ID</summary>
        long UserID { get; set; }
        /// <summary>账号状态：0：待审核 1：已审核 2：已停用:没有改进行删除处理，而采用了停用处理</summary>
        int Status { get; set; }
        /// <summary>是否有效 平台id，工作流完成添加开启是否有效</summary>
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
        /// <summary>广告--应用客户端--新增平台秘钥(格式：平台Key+‘&amp;’+ 2016+ TimeStamp)</summary>
        string AdPlatformKey { get; set; }
        /// <summary>平台Key状态：0变更 1不变更</summary>
        int KeyStatus { get; set; }
        /// <summary>数据来源标识 0正常 1刷访问挤访示违规数据 2夸大影响数据</summary>
        int DataSourceTag { get; set; }
        /// <summary>新增平台密匙</summary>
        string SecretKey { get; set; }
        /// <summary>编号(ADP0000000)</summary>
        string Code { get; set; }
        /// <summary>
        /// Read-write string, like BusinessLicenseUrl and IDCardsUrl. The interface puts no format,
        /// length or presence rule on it, so any such check has to come from the implementing class
        /// or its callers.
        /// </summary>
        string ADPlatformLogoUrl { get; set; }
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
