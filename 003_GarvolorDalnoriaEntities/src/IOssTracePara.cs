using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>跟踪参数</summary>
    public interface IOssTracePara
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>安全类型名称</summary>
        String ParaName { get; set; }
        
        
        /// <summary>安全类型描述</summary>
        String ParaDesc { get; set; }
        
        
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
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
