/*
 * Declares a junction record that pairs one system application with one cooperation partner
 * through their long IDs, alongside its own ID.
 */
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 合作伙伴应用中间表
    /// </summary>
        public interface ICooperationPartnersInApplication
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 系统应用ID
		/// </summary>
		long SystemApplicationID{get;set;}	
				/// <summary>
		/// 合作伙伴ID
		/// </summary>
		long CooperationPartnersID{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        /// <summary>
        /// Gets or sets an untyped object value keyed by a string name.
        /// </summary>
        object this[string name] { get; set; }
        #endregion
    }
}
