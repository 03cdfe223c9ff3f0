namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告平台月结算统计
    /// </summary>
        public interface IMasIncomeMonthlyStatistics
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
		/// 年
		/// </summary>
		string Years{get;set;}	
				/// <summary>
		/// 月
		/// </summary>
		string Months{get;set;}	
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
