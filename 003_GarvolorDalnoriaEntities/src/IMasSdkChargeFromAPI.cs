namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// SDK结算分析
    /// </summary>
        public interface IMasSdkChargeFromAPI
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 广告平台商ID
		/// </summary>
		long ADPlatformProviderID{get;set;}	
				/// <summary>
		/// SDKID
		/// </summary>
		long Sdkid{get;set;}	
				/// <summary>
		/// 广告类型
		/// </summary>
		long Cid{get;set;}	
				/// <summary>
		/// 请求次数
		/// </summary>
		long Request{get;set;}	
				/// <summary>
		/// 展现次数
		/// </summary>
		long Impression{get;set;}	
				/// <summary>
		/// 点击数（有效点击）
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
