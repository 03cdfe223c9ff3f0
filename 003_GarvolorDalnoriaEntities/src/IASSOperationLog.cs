using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 系统操作日志表
    /// </summary>
    public interface IASSOperationLog
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>操作类型</summary>
        string ActionType { get; set; }
        /// <summary>操作详细信息</summary>
        string OperationDetail { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>广告主名称</summary>
        string AdvertisersName { get; set; }
        /// <summary>操作IP</summary>
        string OperationIP { get; set; }
        /// <summary>操作时间</summary>
        DateTime OperationTime { get; set; }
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
