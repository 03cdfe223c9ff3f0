namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告内容数据格式
    /// </summary>
        public interface IAssADBodyFormat
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 订单ID
		/// </summary>
		long ADOrderID{get;set;}	
				/// <summary>
		/// 创意ID
		/// </summary>
		long ADCreativeID{get;set;}	
				/// <summary>
		/// json数据
		/// </summary>
		string Json{get;set;}	
				/// <summary>
		/// xml数据
		/// </summary>
		string Xml{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
