using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 视频订单目标表-定向投放
    /// </summary>
    public interface IADOrderGoals
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>订单ID</summary>
        long ADOrderID { get; set; }
        /// <summary>原广告目标ID(用于查找投放维度数据)</summary>
        long OriginalAdvertisingGoalsID { get; set; }
        /// <summary>目标名称</summary>
        string TargetName { get; set; }
        /// <summary>投放平台类型(ADPutInPlatformType 投放平台类型--新增开屏广告)</summary>
        int PutInPlatformType { get; set; }
        /// <summary>投放平台组ID</summary>
        string PutInPlatformGroupID { get; set; }
        /// <summary>投放平台名称</summary>
        string PutInPlatfromGroupName { get; set; }
        /// <summary>投放地域类型(1全国范围 2区域</summary>
        int PutInAreaType { get; set; }
        /// <summary>投放时段类型(1全天 2特定时段</summary>
        int PutInTimeSectionType { get; set; }
        /// <summary>移动网络类型(1全部网络 2自定义需要)</summary>
        int MobileNetWorkType { get; set; }
        /// <summary>移动网络组ID</summary>
        string MobilNetWorkGroupID { get; set; }
        /// <summary>移动网络名称</summary>
        string MobilNetWorkGroupName { get; set; }
        /// <summary>联通网络类型(1全部网络  2自定义网络)</summary>
        int NewWorkType { get; set; }
        /// <summary>联通网络组ID</summary>
        string NewWorkGroupID { get; set; }
        /// <summary>联通网络名称</summary>
        string NewWorkGroupName { get; set; }
        /// <summary>性别ID(1不限 2男 3女)</summary>
        int SexID { get; set; }
        /// <summary>年龄类型(2全部年龄  3自定义选择)</summary>
        int SexSectionType { get; set; }
        /// <summary>年龄区间组ID</summary>
        string SexSectionGroupID { get; set; }
        /// <summary>年龄区间名称</summary>
        string SexSectionGroupName { get; set; }
        /// <summary>按曝光量出价(元/千次)</summary>
        decimal ShowAmountPutInPrice { get; set; }
        /// <summary>按流量出价(元/G)</summary>
        decimal TrafficPutInPrice { get; set; }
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
