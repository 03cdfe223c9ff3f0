using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 邮件模板
    /// </summary>
        public interface IEmailTemplate
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 模板代码
		/// </summary>
		string TemplateCode{get;set;}	
				/// <summary>
		/// 模板名称
		/// </summary>
		string TemplateName{get;set;}	
				/// <summary>
		/// 邮件主题
		/// </summary>
		string EmailSubject{get;set;}	
				/// <summary>
		/// 邮件模板内容
		/// </summary>
		string EmailContent{get;set;}	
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
