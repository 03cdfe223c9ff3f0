using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告--应用客户端--SDK基本信息表
    /// </summary>
    public interface IAdppsdk
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告平台ID</summary>
        long ADPlatformProviderID { get; set; }
        /// <summary>SDK名称--标识：第\字符</summary>
        string SDKName { get; set; }
        /// <summary>SDK版本编号</summary>
        string SDKVersionNumber { get; set; }
        /// <summary>平台类型ID 1：安卓 2：IPHONE 3：IPAD</summary>
        int PlatformTypeID { get; set; }
        /// <summary>SDK唯一标识-密钥</summary>
        string SDKKey { get; set; }
        /// <summary>SDK描述</summary>
        string SDKDescription { get; set; }
        /// <summary>SDK上传文件存放路径</summary>
        string SDKFilePath { get; set; }
        /// <summary>SDK监测代码字段</summary>
        string SDKMonitorCode { get; set; }
        /// <summary>审核状态（10：审核通过、20：不通过、5：审核中、30：已删除、40：已停用）不通过需要删掉文件</summary>
        int AuditStatus { get; set; }
        /// <summary>审核原因</summary>
        string AuditReason { get; set; }
        /// <summary>是否是默认SDK（是：二次交互之前效果持平的SDK）</summary>
        bool IsDefault { get; set; }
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
