using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 受众区域分析
    /// </summary>
        public interface IAudienceAreaAnalysis
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// AD广告商ID
		/// </summary>
		long AdvertisersID{get;set;}	
				/// <summary>
		/// AD广告订单ID
		/// </summary>
		long ADOrderID{get;set;}	
				/// <summary>
		/// AD广告创意ID
		/// </summary>
		long ADCreativeID{get;set;}	
				/// <summary>
		/// 报表上报日期
		/// </summary>
		DateTime ADBroadcastDate{get;set;}	
				/// <summary>
		/// 省ID
		/// </summary>
		long ProvinceID{get;set;}	
				/// <summary>
		/// 省名称
		/// </summary>
		string ProvinceName{get;set;}	
				/// <summary>
		/// 城市ID
		/// </summary>
		long CityID{get;set;}	
				/// <summary>
		/// 城市名称
		/// </summary>
		string CityName{get;set;}	
				/// <summary>
		/// 经度
		/// </summary>
		string Longitude{get;set;}	
				/// <summary>
		/// 纬度
		/// </summary>
		string Dimensions{get;set;}	
				/// <summary>
		/// 数据分发量
		/// </summary>
		long DistributNum{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
