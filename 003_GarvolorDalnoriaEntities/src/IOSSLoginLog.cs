using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>系统登录日志</summary>
    public interface IOSSLoginLog
    {
        #region 属性
        /// <summary>ID</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>用户ID</summary>
        Int64 UserID { get; set; }
        
        
        /// <summary>登录人名称</summary>
        String LoginUserName { get; set; }
        
        
        /// <summary>登录IP</summary>
        String LoginIP { get; set; }
        
        
        /// <summary>登录时间</summary>
        DateTime LoginTime { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
