namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 订单创意架构
    /// </summary>
        public interface IAssOrderCreativeSchema
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 广告商ID
		/// </summary>
		long AdvertisersID{get;set;}	
				/// <summary>
		/// 广告订单ID
		/// </summary>
		long ADOrderID{get;set;}	
				/// <summary>
		/// AD广告创意ID
		/// </summary>
		long ADCreativeID{get;set;}	
				/// <summary>
		/// 创意类型、
		/// </summary>
		long ADCreativeTypeID{get;set;}	
				/// <summary>
		/// 创意点击效果
		/// </summary>
		long ADCreativeClickEffectID{get;set;}	
				/// <summary>
		/// 展示互动
		/// </summary>
		string ShowInteractive{get;set;}	
				/// <summary>
		/// 架构代码
		/// </summary>
		string SchemaCode{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
