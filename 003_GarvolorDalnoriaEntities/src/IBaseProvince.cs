using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 省
    /// </summary>
        public interface IBaseProvince
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 国家ID
		/// </summary>
		long BaseCountryID{get;set;}	
				/// <summary>
		/// 编码
		/// </summary>
		string Code{get;set;}	
				/// <summary>
		/// 名称
		/// </summary>
		string Name{get;set;}	
				/// <summary>
		/// 国内直拨电码
		/// </summary>
		string DomesticDirectDial{get;set;}	
				/// <summary>
		/// 邮政编码
		/// </summary>
		string PostCode{get;set;}	
				/// <summary>
		/// 经度
		/// </summary>
		string Longitude{get;set;}	
				/// <summary>
		/// 纬度
		/// </summary>
		string Dimensions{get;set;}	
				/// <summary>
		/// 是否系统内置
		/// </summary>
		bool IsSystem{get;set;}	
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
