using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>跟网参数对应</summary>
    public interface IOssTraceSitePara
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>跟踪安全站编号</summary>
        Int64 TraceSiteID { get; set; }
        
        
        /// <summary>跟踪参数编号</summary>
        Int32 ParaID { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
