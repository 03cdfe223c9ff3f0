/*
 * Declares a junction record that pairs one system application with one contact-us entry through
 * their long IDs, alongside its own ID.
 */
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 联系我们应用中间表
    /// </summary>
        public interface IContactUsInApplication
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 系统应用config
		/// </summary>
		long SystemApplicationID{get;set;}	
				/// <summary>
		/// 联系我们
		/// </summary>
		long ContactUsID{get;set;}	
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
