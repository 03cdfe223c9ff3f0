using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>视图</summary>
    public interface IVwCooperationPartners
    {
        #region 属性
        /// <summary>APP编码</summary>
        String AppCode { get; set; }
        
        
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>合作伙伴名称</summary>
        String PartnersName { get; set; }
        
        
        /// <summary>合作伙伴图片</summary>
        String PartnersImageUrl { get; set; }
        
        
        /// <summary>合作伙伴网址</summary>
        String WebSite { get; set; }
        
        
        /// <summary>排序码</summary>
        Int32 SortCode { get; set; }
        
        
        /// <summary>是否有效</summary>
        Boolean IsEffective { get; set; }
        
        
        /// <summary>删除标记</summary>
        Boolean DeletionStateCode { get; set; }
        
        
        /// <summary>发布时间</summary>
        DateTime CreatedOn { get; set; }
        
        
        /// <summary>发布人编号</summary>
        String CreatedBy { get; set; }
        
        
        /// <summary>发布人名称</summary>
        String CreatedByName { get; set; }
        
        
        /// <summary>修改时间</summary>
        DateTime ModifiedOn { get; set; }
        
        
        /// <summary>修改人编号</summary>
        String ModifiedBy { get; set; }
        
        
        /// <summary>修改人名称</summary>
        String ModifiedByName { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
