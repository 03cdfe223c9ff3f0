namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告平台统计
    /// </summary>
        public interface IMasStatistics
    {
		#region 属性
        
				/// <summary>
		/// 请求次数
		/// </summary>
		long RequestNum{get;set;}	
				/// <summary>
		/// 展示次数
		/// </summary>
		long ShowNum{get;set;}	
				/// <summary>
		/// 点击数
		/// </summary>
		long ClickNum{get;set;}	
				/// <summary>
		/// 结算收入
		/// </summary>
		decimal Income{get;set;}	
				/// <summary>
		/// 展示收入
		/// </summary>
		long ShowIncome{get;set;}	
				/// <summary>
		/// 点击收入
		/// </summary>
		long ClickIncome{get;set;}	
		#endregion
    }
}
