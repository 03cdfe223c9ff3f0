using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>用户角色关系</summary>
    public interface IUserRole
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>用户编号</summary>
        Int64 UserID { get; set; }
        
        
        /// <summary>角色编号</summary>
        Int64 SystemRoleID { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
