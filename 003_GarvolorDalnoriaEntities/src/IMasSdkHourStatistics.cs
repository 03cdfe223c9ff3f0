using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// SDK平台每小时结算统计
    /// </summary>
        public interface IMasSdkHourStatistics
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 广告平台商ID
		/// </summary>
		long ADPlatformProviderID{get;set;}	
				/// <summary>
		/// 广告平台商名称
		/// </summary>
		string CompanyName{get;set;}	
				/// <summary>
		/// 版本号
		/// </summary>
		string SDKVersionNumber{get;set;}	
				/// <summary>
		/// 统计日期
		/// </summary>
		DateTime StatisticsDate{get;set;}	
				/// <summary>
		/// 小时分段
		/// </summary>
		string TimeSegment{get;set;}	
				/// <summary>
		/// 发行客户端类型
		/// </summary>
		int Client{get;set;}	
				/// <summary>
		/// 发行客户端类型
		/// </summary>
		string ClientName{get;set;}	
				/// <summary>
		/// 发行设备类型
		/// </summary>
		int DeviceType{get;set;}	
				/// <summary>
		/// 发行设备类型
		/// </summary>
		string DeviceName{get;set;}	
				/// <summary>
		/// 广告类型
		/// </summary>
		int AdSpaceType{get;set;}	
				/// <summary>
		/// 广告类型
		/// </summary>
		string AdSpaceTypeName{get;set;}	
				/// <summary>
		/// 请求次数
		/// </summary>
		long RequestNum{get;set;}	
				/// <summary>
		/// 展示次数
		/// </summary>
		long ShowNum{get;set;}	
				/// <summary>
		/// 点击次数
		/// </summary>
		long ClickNum{get;set;}	
				/// <summary>
		/// 计费方式
		/// </summary>
		int PayMode{get;set;}	
				/// <summary>
		/// 计费方式名称
		/// </summary>
		string PayModeName{get;set;}	
				/// <summary>
		/// 广告平台商结算价
		/// </summary>
		decimal AdPlatformPrice{get;set;}	
				/// <summary>
		/// 结算收入
		/// </summary>
		decimal Income{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
