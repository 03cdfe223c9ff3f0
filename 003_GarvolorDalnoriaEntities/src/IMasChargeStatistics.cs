using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告平台结算统计
    /// </summary>
        public interface IMasChargeStatistics
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 统计日期
		/// </summary>
		DateTime StatisticsDate{get;set;}	
				/// <summary>
		/// 广告平台商ID
		/// </summary>
		long ADPlatformID{get;set;}	
				/// <summary>
		/// 公司名称
		/// </summary>
		string CompanyName{get;set;}	
				/// <summary>
		/// 平台名称
		/// </summary>
		string PlatformName{get;set;}	
				/// <summary>
		/// 广告平台商标识
		/// </summary>
		string AdPlatformKey{get;set;}	
				/// <summary>
		/// 应用ID
		/// </summary>
		string AppID{get;set;}	
				/// <summary>
		/// 应用名称
		/// </summary>
		string AppName{get;set;}	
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
		long Request{get;set;}	
				/// <summary>
		/// 展现次数
		/// </summary>
		long Impression{get;set;}	
				/// <summary>
		/// 点击数
		/// </summary>
		long Click{get;set;}	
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
		/// 总结算收入
		/// </summary>
		decimal TotalAmount{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
