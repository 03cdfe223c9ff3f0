using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>jar上传表</summary>
    public interface IOssApiUpload
    {
        #region 属性
        /// <summary>唯一标识</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>版本号</summary>
        String Version { get; set; }
        
        
        /// <summary>SDK对应文档版本号</summary>
        String DocumentVersion { get; set; }
        
        
        /// <summary>描述</summary>
        String Description { get; set; }
        
        
        /// <summary>jar上传地址</summary>
        String UploadUrl { get; set; }
        
        
        /// <summary>上传时间</summary>
        DateTime UploadTime { get; set; }
        
        
        /// <summary>是否是默认版本</summary>
        Boolean IsDefault { get; set; }
        
        
        /// <summary>创建时间</summary>
        DateTime CreatedOn { get; set; }
        
        
        /// <summary>创建人</summary>
        String CreatedBy { get; set; }
        
        
        /// <summary>创建人名称</summary>
        String CreatedByName { get; set; }
        
        
        /// <summary>修改时间</summary>
        DateTime ModifiedOn { get; set; }
        
        
        /// <summary>修改人</summary>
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
