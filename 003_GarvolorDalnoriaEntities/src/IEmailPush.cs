using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 消息推送
    /// </summary>
        public interface IEmailPush
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 邮件主题
		/// </summary>
		string EmailSubject{get;set;}	
				/// <summary>
		/// 消息推送类型
		/// </summary>
		int EmailType{get;set;}	
				/// <summary>
		/// 邮件模板内容
		/// </summary>
		string EmailContent{get;set;}	
				/// <summary>
		/// 定期发送
		/// </summary>
		bool IsRegularlySend{get;set;}	
				/// <summary>
		/// 发送时间
		/// </summary>
		DateTime SendTime{get;set;}	
				/// <summary>
		/// 发送状态
		/// </summary>
		int SendStatus{get;set;}	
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
