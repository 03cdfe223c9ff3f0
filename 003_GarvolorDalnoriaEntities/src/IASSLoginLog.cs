using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告系统登录日志表
    /// </summary>
    public interface IASSLoginLog
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>广告主名称</summary>
        string AdvertisersName { get; set; }
        /// <summary>登录IP</summary>
        string LoginIP { get; set; }
        /// <summary>登录时间</summary>
        DateTime LoginTime { get; set; }
        #endregion
        #region 方法

        /// <summary>
        /// 表实体的扩展属性索引器
        /// </summary>
        /// <param name="name">扩展属性名</param>
        /// <returns>扩展属性值</returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
