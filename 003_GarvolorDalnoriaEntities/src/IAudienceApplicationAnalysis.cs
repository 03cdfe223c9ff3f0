using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 受众应用分析
    /// </summary>
        public interface IAudienceApplicationAnalysis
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
		/// 分析维度键值
		/// </summary>
		string ApplicationKey{get;set;}	
				/// <summary>
		/// 分析维度名称
		/// </summary>
		string ApplicationName{get;set;}	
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
