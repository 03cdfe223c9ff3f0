using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>用户权限范围实体类</summary>
    public interface IUserPermissionScope
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>资源类别</summary>
        String ResourceCategory { get; set; }
        
        
        /// <summary>资源标识</summary>
        String ResourceId { get; set; }
        
        
        /// <summary>目标类别</summary>
        String TargetCategory { get; set; }
        
        
        /// <summary>目标标识</summary>
        String TargetId { get; set; }
        
        
        /// <summary>权限值</summary>
        Int64 Permission { get; set; }
        
        
        /// <summary>权限范围说明</summary>
        String PermissionConstraint { get; set; }
        
        
        /// <summary>是否默认数据</summary>
        Boolean IsDefaultData { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
