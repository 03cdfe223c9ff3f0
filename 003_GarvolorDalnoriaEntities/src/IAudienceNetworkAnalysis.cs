using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 受众网络分析
    /// </summary>
        public interface IAudienceNetworkAnalysis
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
		/// 网络方式ID
		/// </summary>
		long NetworkManner{get;set;}	
				/// <summary>
		/// 网络方式名称
		/// </summary>
		string NetworkMannerName{get;set;}	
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
