using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>消息在应用实体接口</summary>
    public interface INoticeInApplication
    {
        #region 属性
        /// <summary>编号</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>系统应用编号</summary>
        Int64 SystemApplicationID { get; set; }
        
        
        /// <summary>消息编号</summary>
        Int64 NoticeID { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
