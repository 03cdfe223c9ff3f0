namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 计费方式
    /// </summary>
        public interface IAssAdSalesMode
    {
		#region 属性
        
		int ID{get;set;}	
				/// <summary>
		/// 计费方式名称
		/// </summary>
		string SalesModeName{get;set;}	
				/// <summary>
		/// 发行客户端类型
		/// </summary>
		string Client{get;set;}	
				/// <summary>
		/// 发行设备类型
		/// </summary>
		string DeviceID{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
