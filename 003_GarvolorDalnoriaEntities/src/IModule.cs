using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>模块</summary>
    public interface IModule
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>编码</summary>
        String Code { get; set; }
        
        
        /// <summary>中文名</summary>
        String Name { get; set; }
        
        
        /// <summary>描述</summary>
        String Description { get; set; }
        
        
        /// <summary>小图标</summary>
        String SmallIcon { get; set; }
        
        
        /// <summary>中图标</summary>
        String MiddleIcon { get; set; }
        
        
        /// <summary>大图标</summary>
        String LargeIcon { get; set; }
        
        
        /// <summary>访问地址</summary>
        String AccessAddress { get; set; }
        
        
        /// <summary>父编号</summary>
        Int64 ParentID { get; set; }
        
        
        /// <summary>系统应用编号</summary>
        Int64 SystemApplicationID { get; set; }
        
        
        /// <summary>模块类型</summary>
        String ModuleCategory { get; set; }
        
        
        /// <summary>节点层级</summary>
        Int32 NodeLevel { get; set; }
        
        
        /// <summary>是否公用</summary>
        Boolean IsPublic { get; set; }
        
        
        /// <summary>是否显示</summary>
        Boolean IsShow { get; set; }
        
        
        /// <summary>是否默认</summary>
        Boolean IsDefault { get; set; }
        
        
        /// <summary>排序码</summary>
        Int32 SortCode { get; set; }
        
        
        /// <summary>是否有效</summary>
        Boolean IsEffective { get; set; }
        
        
        /// <summary>删除标记</summary>
        Boolean DeletionStateCode { get; set; }
        
        
        /// <summary>发布时间</summary>
        DateTime CreatedOn { get; set; }
        
        
        /// <summary>发布人编号</summary>
        Int64 CreatedBy { get; set; }
        
        
        /// <summary>发布人名称</summary>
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
