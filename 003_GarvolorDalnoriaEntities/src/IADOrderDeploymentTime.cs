using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 视频订单投放时段表(视频投放时段订单投放日期)
    /// </summary>
    public interface IADOrderDeploymentTime
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>订单ID</summary>
        long OrderID { get; set; }
        /// <summary>视频订单目标ID(素材可以复用订单下的投放时段)</summary>
        long ADOrderGoalsID { get; set; }
        /// <summary>原时段ID(用于查找投放时段数据)</summary>
        long OriginalADDeploymentTimeID { get; set; }
        /// <summary>投放起始日期</summary>
        string PutInStartTime { get; set; }
        /// <summary>投放截止日期</summary>
        string PutInEndTime { get; set; }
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
