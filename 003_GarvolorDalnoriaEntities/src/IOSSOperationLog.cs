using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>系统操作日志</summary>
    public interface IOSSOperationLog
    {
        #region 属性
        /// <summary>ID</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>操作功能</summary>
        String ActionType { get; set; }
        
        
        /// <summary>操作详情</summary>
        String OperationDetail { get; set; }
        
        
        /// <summary>用户ID</summary>
        Int64 UserID { get; set; }
        
        
        /// <summary>操作人名称</summary>
        String LoginUserName { get; set; }
        
        
        /// <summary>操作IP</summary>
        String OperationIP { get; set; }
        
        
        /// <summary>操作时间</summary>
        DateTime OperrationTime { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
