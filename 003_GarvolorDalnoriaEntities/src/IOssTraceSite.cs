using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>跟踪网站</summary>
    public interface IOssTraceSite
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>网站名称</summary>
        String WebsiteName { get; set; }
        
        
        /// <summary>跟踪地址</summary>
        String TraceUrl { get; set; }
        
        
        /// <summary>是否需要所有参数</summary>
        Boolean IsNeed { get; set; }
        
        
        /// <summary>是否有效</summary>
        Boolean IsEffective { get; set; }
        
        
        /// <summary>创建时间</summary>
        DateTime CreatedOn { get; set; }
        
        
        /// <summary>创建人编号</summary>
        Int64 CreatedBy { get; set; }
        
        
        /// <summary>创建人名称</summary>
        String CreatedByName { get; set; }
        
        
        /// <summary>修改时间</summary>
        DateTime ModifiedOn { get; set; }
        
        
        /// <summary>修改人编号</summary>
        Int64 ModifiedBy { get; set; }
        
        
        /// <summary>修改人名称</summary>
        String ModifiedByName { get; set; }
        
        /// <summary>标跟顺序</summary>
        Int64 SortNum { get; set; }
        
        /// <summary>跟踪类型</summary>
        Int32 TraceType { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
