using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 小时详细数据报表
    /// </summary>
        public interface IAssHourlyDetailDataReport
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
		/// 统计日期
		/// </summary>
		DateTime StatisticsDate{get;set;}	
				/// <summary>
		/// 小时统计分段
		/// </summary>
		string TimeSegment{get;set;}	
				/// <summary>
		/// 请求数
		/// </summary>
		long RequestNum{get;set;}	
				/// <summary>
		/// 展示数
		/// </summary>
		long ShowNum{get;set;}	
				/// <summary>
		/// 点击数
		/// </summary>
		long ClickNum{get;set;}	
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
