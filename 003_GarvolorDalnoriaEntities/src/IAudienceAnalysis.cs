using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 整体受众分析
    /// </summary>
        public interface IAudienceAnalysis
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
		/// 独立受众
		/// </summary>
		long IndependentAudience{get;set;}	
				/// <summary>
		/// 新增受众
		/// </summary>
		long NewAudience{get;set;}	
				/// <summary>
		/// 累计受众
		/// </summary>
		long CumulativeAudience{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
