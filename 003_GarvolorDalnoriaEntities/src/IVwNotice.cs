using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>资讯类型列表</summary>
    public interface IVwNotice
    {
        #region 属性
        /// <summary>APP编码</summary>
        String AppCode { get; set; }
        
        
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>资讯类型</summary>
        Int32 NoticeType { get; set; }
        
        
        /// <summary>标题</summary>
        String Subject { get; set; }
        
        
        /// <summary>摘要</summary>
        String Summary { get; set; }
        
        
        /// <summary>内容</summary>
        String Content { get; set; }
        
        
        /// <summary>发布时间</summary>
        DateTime PublishTime { get; set; }
        
        
        /// <summary>阅读数</summary>
        Int32 ClickNum { get; set; }
        
        
        /// <summary>是否置顶显示</summary>
        Boolean IsTop { get; set; }
        
        
        /// <summary>是否有效</summary>
        Boolean IsEffective { get; set; }
        
        
        /// <summary>删除标记</summary>
        Boolean DeletionStateCode { get; set; }
        
        
        /// <summary>创建时间</summary>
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
        
        /// <summary>图片</summary>
        String ImgUrl { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
