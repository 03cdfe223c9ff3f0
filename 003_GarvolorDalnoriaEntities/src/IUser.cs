using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>系统用户</summary>
    public interface IUser
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>登录账号</summary>
        String LoginAccount { get; set; }
        
        
        /// <summary>用户姓名</summary>
        String UserName { get; set; }
        
        
        /// <summary>用户密码</summary>
        String UserPassword { get; set; }
        
        
        /// <summary>登录次数</summary>
        Int32 LoginNum { get; set; }
        
        
        /// <summary>组织机构编号</summary>
        Int64 OrganizationID { get; set; }
        
        
        /// <summary>当前次登录时间</summary>
        DateTime CurrentLoginTime { get; set; }
        
        
        /// <summary>最近一次登录时间</summary>
        DateTime LastLoginTtime { get; set; }
        
        
        /// <summary>当前次登录IP</summary>
        String CurrentLoginIP { get; set; }
        
        
        /// <summary>上次登录IP</summary>
        String LastIP { get; set; }
        
        
        /// <summary>是否默认</summary>
        Boolean IsDefault { get; set; }
        
        
        /// <summary>用户状态</summary>
        Int32 Status { get; set; }
        
        
        /// <summary>排序码</summary>
        Int32 SortCode { get; set; }
        
        
        /// <summary>是否有效</summary>
        Boolean IsEffective { get; set; }
        
        
        /// <summary>删除标记</summary>
        Boolean DeletionStateCode { get; set; }
        
        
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
