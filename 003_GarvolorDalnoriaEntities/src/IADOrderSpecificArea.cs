using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 随身WIFI设备特定区域表(订单指定投放特定区域)
    /// </summary>
    public interface IADOrderSpecificArea
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>广告订单ID</summary>
        long ADOrderID { get; set; }
        /// <summary>视频订单目标ID(素材可以复用订单下的指定区域)</summary>
        long ADOrderGoalsID { get; set; }
        /// <summary>原素材位置信息ID(用于查找指定投放区域数据)</summary>
        long OriginalADSpecificAreaID { get; set; }
        /// <summary>省Id</summary>
        long ProvinceID { get; set; }
        /// <summary>市Id</summary>
        long CityID { get; set; }
        /// <summary>省名称</summary>
        string ProvinceName { get; set; }
        /// <summary>市名称</summary>
        string CityName { get; set; }
        /// <summary>经度</summary>
        string Longitude { get; set; }
        /// <summary>纬度</summary>
        string Dimensions { get; set; }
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
