using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>视图</summary>
    public interface IVwUserEmailInfo
    {
        #region 属性
        /// <summary>编码</summary>
        Int64 ID { get; set; }
        
        
        /// <summary>邮箱账号</summary>
        String Email { get; set; }
        
        
        /// <summary>姓名</summary>
        String Name { get; set; }
        
        
        /// <summary>日志类型</summary>
        Int32 Type { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        Object this[String name] { get; set; }
        #endregion
    }
}
