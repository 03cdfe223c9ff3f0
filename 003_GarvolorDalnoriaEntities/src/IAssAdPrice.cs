using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 产品价格
    /// </summary>
        public interface IAssAdPrice
    {
		#region 属性
        
		int ID{get;set;}	
				/// <summary>
		/// 计费方式ID
		/// </summary>
		int SalesModeID{get;set;}	
				/// <summary>
		/// 计费方式名称
		/// </summary>
		string SalesModeName{get;set;}	
				/// <summary>
		/// 广告类型
		/// </summary>
		int AdSpaceType{get;set;}	
				/// <summary>
		/// 展示单价
		/// </summary>
		decimal ShowPrice{get;set;}	
				/// <summary>
		/// 点击单价
		/// </summary>
		decimal ClickPrice{get;set;}	
				/// <summary>
		/// 价格开始时间
		/// </summary>
		DateTime StartDate{get;set;}	
				/// <summary>
		/// 价格结束时间
		/// </summary>
		DateTime EndDate{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
