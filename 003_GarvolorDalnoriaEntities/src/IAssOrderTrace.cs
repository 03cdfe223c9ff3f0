namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告投放监测
    /// </summary>
        public interface IAssOrderTrace
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 广告订单ID
		/// </summary>
		long ADOrderID{get;set;}	
				/// <summary>
		/// AD第三方监测配置
		/// </summary>
		long TraceSiteID{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
