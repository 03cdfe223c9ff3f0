using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告平台商结算价
    /// </summary>
        public interface IMasAdPlatformPrice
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
		string ADPlatformName{get;set;}	
				/// <summary>
		/// 发行端类型
		/// </summary>
		int Client{get;set;}	
				/// <summary>
		/// 发行端类型名称
		/// </summary>
		string ClientName{get;set;}	
				/// <summary>
		/// 发行设备类型
		/// </summary>
		int DeviceType{get;set;}	
				/// <summary>
		/// 发行设备名称
		/// </summary>
		string DeviceName{get;set;}	
				/// <summary>
		/// 广告类型
		/// </summary>
		int AdSpaceType{get;set;}	
				/// <summary>
		/// 广告类型名称
		/// </summary>
		string AdSpaceTypeName{get;set;}	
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
		/// 开始日期
		/// </summary>
		DateTime StartDate{get;set;}	
				/// <summary>
		/// 结束日期
		/// </summary>
		DateTime EndDate{get;set;}	
				/// <summary>
		/// 创建日期
		/// </summary>
		DateTime CreatedOn{get;set;}	
				/// <summary>
		/// 创建人Id
		/// </summary>
		long CreatedBy{get;set;}	
				/// <summary>
		/// 创建人
		/// </summary>
		string CreatedByName{get;set;}	
				/// <summary>
		/// 修改时间
		/// </summary>
		DateTime ModifiedOn{get;set;}	
				/// <summary>
		/// 修改人Id
		/// </summary>
		long ModifiedBy{get;set;}	
				/// <summary>
		/// 修改人
		/// </summary>
		string ModifiedByName{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
