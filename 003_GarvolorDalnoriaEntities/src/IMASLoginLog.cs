using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告管理登录日志
    /// </summary>
        public interface IMASLoginLog
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 广告平台商Id
		/// </summary>
		long ADPlatformProviderID{get;set;}	
				/// <summary>
		/// 广告平台商名称
		/// </summary>
		string ADPlatformProviderName{get;set;}	
				/// <summary>
		/// 登陆IP地址
		/// </summary>
		string LoginIP{get;set;}	
				/// <summary>
		/// 登陆时间
		/// </summary>
		DateTime LoginTime{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
