using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>收单账号</summary>
    public interface IPrepaidAccounts
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>账户所在银行</summary>
        String AccountBank { get; set; }
        
        
        /// <summary>账户姓名</summary>
        String AccountName { get; set; }
        
        
        /// <summary>账号</summary>
        String Account { get; set; }
        
        
        /// <summary>排序</summary>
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
