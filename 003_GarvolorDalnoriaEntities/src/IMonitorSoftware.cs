using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>监控软件表</summary>
    public interface IMonitorSoftware
    {
        #region 属性
        /// <summary>唯一标识</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>描述</summary>
        String Description { get; set; }
        
        
        /// <summary>安卓系统下载地址</summary>
        String AndroidDownload { get; set; }
        
        
        /// <summary>IOS系统下载地址</summary>
        String IOSDownload { get; set; }
        
        
        /// <summary>WP系统下载地址</summary>
        String WPDownload { get; set; }
        
        
        /// <summary>排序</summary>
        Int32 SortCode { get; set; }
        
        
        /// <summary>是否有效</summary>
        Boolean IsEffective { get; set; }
        
        
        /// <summary>删除标识</summary>
        Boolean DeletionStateCode { get; set; }
        
        
        /// <summary>创建时间</summary>
        DateTime CreatedOn { get; set; }
        
        
        /// <summary>创建人</summary>
        Int64 CreatedBy { get; set; }
        
        
        /// <summary>创建人名称</summary>
        String CreatedByName { get; set; }
        
        
        /// <summary>修改时间</summary>
        DateTime ModifiedOn { get; set; }
        
        
        /// <summary>修改人</summary>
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
