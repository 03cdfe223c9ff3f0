using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 随身WIFI设备圈定区域表(订单圈定区域指定方向和距离)
    /// </summary>
    public interface IADOrderDelineationArea
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>订单ID</summary>
        long OrderID { get; set; }
        /// <summary>视频订单目标ID(素材可以复用订单下的圈定区域)</summary>
        long ADOrderGoalsID { get; set; }
        /// <summary>原圈定ID(用于查找圈定预览数据)</summary>
        long OriginalADDelineationAreaID { get; set; }
        /// <summary>中心点</summary>
        string CenterLocation { get; set; }
        /// <summary>中心点经纬度</summary>
        string CenterLocationLongitude { get; set; }
        /// <summary>中心点距离</summary>
        string CenterLocationDimensions { get; set; }
        /// <summary>圈定距离（公里）</summary>
        int Distance { get; set; }
        /// <summary>圈定省名称</summary>
        string ProvinceName { get; set; }
        /// <summary>圈定城市名称</summary>
        string CityName { get; set; }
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
