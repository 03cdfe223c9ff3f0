using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 字典子项
    /// </summary>
        public interface IDataDictionaryItem
    {
		#region 属性
        
				/// <summary>
		/// ID
		/// </summary>
		long ID{get;set;}	
				/// <summary>
		/// 字典子项名称
		/// </summary>
		string DictionaryItemName{get;set;}	
				/// <summary>
		/// 字典子项值
		/// </summary>
		string DictionaryItemValue{get;set;}	
				/// <summary>
		/// 字典类型ID
		/// </summary>
		long DataDictionaryCategoryID{get;set;}	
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
