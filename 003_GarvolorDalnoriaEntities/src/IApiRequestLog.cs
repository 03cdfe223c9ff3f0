using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// Api请求日志
    /// </summary>
        public interface IApiRequestLog
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 唯一标识
		/// </summary>
		string OnlyKey{get;set;}	
				/// <summary>
		/// 操作系统Id
		/// </summary>
		long OperaSystemID{get;set;}	
				/// <summary>
		/// 操作系统名称
		/// </summary>
		string OperaSystemName{get;set;}	
				/// <summary>
		/// 广告平台商Id
		/// </summary>
		long ADPlatformProviderID{get;set;}	
				/// <summary>
		/// 广告平台商名称
		/// </summary>
		string ADPlatformProviderName{get;set;}	
				/// <summary>
		/// 广告Id
		/// </summary>
		long Adid{get;set;}	
				/// <summary>
		/// 广告名称
		/// </summary>
		string ADName{get;set;}	
				/// <summary>
		/// 应用Id
		/// </summary>
		long ApplicationID{get;set;}	
				/// <summary>
		/// 手机品牌ID
		/// </summary>
		long MobilePhoneBrandID{get;set;}	
				/// <summary>
		/// 手机品牌名称
		/// </summary>
		string MobilePhoneBrandName{get;set;}	
				/// <summary>
		/// 手机型号
		/// </summary>
		string MobileModel{get;set;}	
				/// <summary>
		/// IP地址
		/// </summary>
		string IPAddress{get;set;}	
				/// <summary>
		/// 记录时间
		/// </summary>
		DateTime RecordTime{get;set;}	
				/// <summary>
		/// SDK版本Id
		/// </summary>
		long SDKVersionID{get;set;}	
				/// <summary>
		/// 版本号
		/// </summary>
		string SDKVersionNumber{get;set;}	
				/// <summary>
		/// 广告类型
		/// </summary>
		long ADTypeID{get;set;}	
				/// <summary>
		/// 广告类型
		/// </summary>
		string ADTypeName{get;set;}	
				/// <summary>
		/// 展现类型
		/// </summary>
		long ShowTypeID{get;set;}	
				/// <summary>
		/// 展现类型
		/// </summary>
		string ShowTypeName{get;set;}	
				/// <summary>
		/// 计费类型
		/// </summary>
		long BillTypeID{get;set;}	
				/// <summary>
		/// 计费类型
		/// </summary>
		string BillTypeName{get;set;}	
				/// <summary>
		/// 运营商
		/// </summary>
		long IsPid{get;set;}	
				/// <summary>
		/// 运营商
		/// </summary>
		string ISPName{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
