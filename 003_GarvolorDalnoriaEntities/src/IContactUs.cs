using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 联系我们
    /// </summary>
        public interface IContactUs
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 标题
		/// </summary>
		string Title{get;set;}	
				/// <summary>
		/// 座机
		/// </summary>
		string Tel{get;set;}	
				/// <summary>
		/// 传真
		/// </summary>
		string Tax{get;set;}	
				/// <summary>
		/// QQ
		/// </summary>
		string QQ{get;set;}	
				/// <summary>
		/// 邮箱
		/// </summary>
		string Email{get;set;}	
				/// <summary>
		/// 联系地址
		/// </summary>
		string ContactAddress{get;set;}	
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
		string CreatedBy{get;set;}	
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
		string ModifiedBy{get;set;}	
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
