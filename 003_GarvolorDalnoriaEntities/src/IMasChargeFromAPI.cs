namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 结算分析
    /// </summary>
        public interface IMasChargeFromAPI
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 广告平台商ID
		/// </summary>
		long ADPlatformProviderID{get;set;}	
				/// <summary>
		/// 客户端Id
		/// </summary>
		int Client{get;set;}	
				/// <summary>
		/// 客户端名称
		/// </summary>
		string ClientName{get;set;}	
				/// <summary>
		/// 设备类型Id
		/// </summary>
		int DeviceType{get;set;}	
				/// <summary>
		/// 设备类型名
		/// </summary>
		string DeviceName{get;set;}	
				/// <summary>
		/// 广告类型
		/// </summary>
		int AdSpaceType{get;set;}	
				/// <summary>
		/// 广告类型名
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
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
