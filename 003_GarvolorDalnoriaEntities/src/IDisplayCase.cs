using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告展柜
    /// </summary>
        public interface IDisplayCase
    {
		#region 属性
        
		long ID{get;set;}	
		string ShowCaseName{get;set;}	
				/// <summary>
		/// 广告Logo地址
		/// </summary>
		string Logo{get;set;}	
				/// <summary>
		/// 展柜图片
		/// </summary>
		string ADImageUrl{get;set;}	
				/// <summary>
		/// Flash地址
		/// </summary>
		string FlashUrl{get;set;}	
				/// <summary>
		/// 平台ID
		/// </summary>
		int PlatfromID{get;set;}	
				/// <summary>
		/// 排序码
		/// </summary>
		int SortCode{get;set;}	
				/// <summary>
		/// 是否有效
		/// </summary>
		bool IsEffective{get;set;}	
				/// <summary>
		/// 删除标记
		/// </summary>
		bool DeletionStateCode{get;set;}	
				/// <summary>
		/// 创建日期
		/// </summary>
		DateTime CreatedOn{get;set;}	
				/// <summary>
		/// 创建人Id
		/// </summary>
		long CreatedBy{get;set;}	
				/// <summary>
		/// 创建人
		/// </summary>
		string CreatedByName{get;set;}	
				/// <summary>
		/// 修改时间
		/// </summary>
		DateTime ModifiedOn{get;set;}	
				/// <summary>
		/// 修改人Id
		/// </summary>
		long ModifiedBy{get;set;}	
				/// <summary>
		/// 修改人
		/// </summary>
		string ModifiedByName{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
