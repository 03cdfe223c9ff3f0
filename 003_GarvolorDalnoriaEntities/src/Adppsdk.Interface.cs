using System;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.Entities;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告平台商SDK管理接口</summary>
    public partial interface IAdppsdk
    {
        #region 属性
        /// <summary>主键ID(自增列)</summary>
        Int64 ID { get; set; }

        /// <summary>广告平台商ID</summary>
        Int64 ADPlatformProviderID { get; set; }

        /// <summary>SDK名称</summary>
        String SDKName { get; set; }

        /// <summary>SDK版本号</summary>
        String SDKVersionNumber { get; set; }

        /// <summary>平台类型ID</summary>
        Int32 PlatformTypeID { get; set; }

        /// <summary>SDK密钥</summary>
        String SDKKey { get; set; }

        /// <summary>SDK描述信息</summary>
        String SDKDescription { get; set; }

        /// <summary>SDK正使用文件路径</summary>
        String SDKFilePath { get; set; }

        /// <summary>SDK监控代码</summary>
        String SDKMonitorCode { get; set; }

        /// <summary>审核状态(0：待上传SDK  1：待审核  2：审核未通过 3：审核通过正运行  4：审核通过已停止 5：已删除)</summary>
        Int32 AuditStatus { get; set; }

        /// <summary>审核原因</summary>
        String AuditReason { get; set; }

        /// <summary>是否默认(1:表示该SDK被使用了)</summary>
        Boolean IsDefault { get; set; }

        /// <summary>是否有效(0：无效 1：有效)</summary>
        Boolean IsEffective { get; set; }

        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        Boolean DeletionStateCode { get; set; }

        /// <summary>创建时间</summary>
        DateTime CreatedOn { get; set; }

        /// <summary>创建者ID</summary>
        Int64 CreatedBy { get; set; }

        /// <summary>创建者名称</summary>
        String CreatedByName { get; set; }

        /// <summary>修改时间</summary>
        DateTime ModifiedOn { get; set; }

        /// <summary>修改者ID</summary>
        Int64 ModifiedBy { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 属性值</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
