using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 字典类型
    /// </summary>
        public interface IDataDictionaryCategory
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 字典类型代码
		/// </summary>
		string DictionaryTypeCode{get;set;}	
				/// <summary>
		/// 字典类型名称
		/// </summary>
		string DictionaryTypeName{get;set;}	
				/// <summary>
		/// 父节点
		/// </summary>
		long ParentID{get;set;}	
				/// <summary>
		/// 节点深度
		/// </summary>
		int NodeDepth{get;set;}	
				/// <summary>
		/// 父节点编码
		/// </summary>
		string ParentNodeGroup{get;set;}	
				/// <summary>
		/// 是否末级节点
		/// </summary>
		bool IsLeafNode{get;set;}	
				/// <summary>
		/// 描述
		/// </summary>
		string Description{get;set;}	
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
