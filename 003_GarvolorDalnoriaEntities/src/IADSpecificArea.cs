using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告目标--特定区域表
    /// </summary>
    public interface IADSpecificArea
    {
        #region 属性
        /// <summary>ID</summary>
        long ID { get; set; }
        /// <summary>广告主ID</summary>
        long AdvertisersID { get; set; }
        /// <summary>广告订单目标ID</summary>
        long ADTargetID { get; set; }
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
