using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告目标表-定向投放
    /// </summary>
    public interface IAdvertisingGoals
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>目标名称</summary>
        string TargetName { get; set; }
        /// <summary>投放平台类型(ADPutInPlatformType 投放平台类型)</summary>
        int PutInPlatformType { get; set; }
        /// <summary>投放平台组ID</summary>
        string PutInPlatformGroupID { get; set; }
        /// <summary>投放地域类型(1全省范围 3特定区域)</summary>
        int PutInAreaType { get; set; }
        /// <summary>投放时段类型(1全天 2特定时段）</summary>
        int PutInTimeSectionType { get; set; }
        /// <summary>移动网络类型(1全部网络 2自定义需要)</summary>
        int MobileNetWorkType { get; set; }
        /// <summary>移动网络组ID</summary>
        string MobilNetWorkGroupID { get; set; }
        /// <summary>联通网络类型1不限 2自定义网络</summary>
        int NewWorkType { get; set; }
        /// <summary>联通网络组ID</summary>
        string NewWorkGroupID { get; set; }
        /// <summary>性别ID(1不限 2男 3女)</summary>
        int SexID { get; set; }
        /// <summary>年龄类型(1不限 3自定义选择)</summary>
        int SexSectionType { get; set; }
        /// <summary>年龄区间组ID</summary>
        string SexSectionGroupID { get; set; }
        /// <summary>排序</summary>
        int SortCode { get; set; }
        /// <summary>是否有效</summary>
        bool IsEffective { get; set; }
        /// <summary>删除状态</summary>
        bool DeletionStateCode { get; set; }
        /// <summary>创建日期</summary>
        DateTime CreatedOn { get; set; }
        /// <summary>创建人</summary>
        long CreatedBy { get; set; }
        /// <summary>创建人(姓名)</summary>
        string CreatedByName { get; set; }
        /// <summary>修改日期</summary>
        DateTime ModifiedOn { get; set; }
        /// <summary>修改人</summary>
        long ModifiedBy { get; set; }
        /// <summary>修改人(姓名)</summary>
        string ModifiedByName { get; set; }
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
