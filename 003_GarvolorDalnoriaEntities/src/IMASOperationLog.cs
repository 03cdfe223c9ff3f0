using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告管理操作日志
    /// </summary>
        public interface IMASOperationLog
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 操作类型
		/// </summary>
		string ActionType{get;set;}	
				/// <summary>
		/// 操作详细
		/// </summary>
		string OperationDetail{get;set;}	
				/// <summary>
		/// 广告平台商Id
		/// </summary>
		long ADPlatformProviderID{get;set;}	
				/// <summary>
		/// 广告平台商名称
		/// </summary>
		string ADPlatformProviderName{get;set;}	
				/// <summary>
		/// 操作IP地址
		/// </summary>
		string OperationIP{get;set;}	
				/// <summary>
		/// 操作时间
		/// </summary>
		DateTime OperationTime{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
