using System;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 消息推送通知的发送对象
    /// </summary>
        public interface IEmailPushSendObject
    {
		#region 属性
        
		long ID{get;set;}	
				/// <summary>
		/// 消息推送ID
		/// </summary>
		long EmailPushID{get;set;}	
				/// <summary>
		/// 接收对象名称
		/// </summary>
		string EmailToName{get;set;}	
				/// <summary>
		/// 接收对象地址
		/// </summary>
		string EmailToAddress{get;set;}	
				/// <summary>
		/// 发送时间
		/// </summary>
		DateTime SendTime{get;set;}	
				/// <summary>
		/// 发送状态
		/// </summary>
		int SendStatus{get;set;}	
				/// <summary>
		/// 发送次数
		/// </summary>
		int SendCnt{get;set;}	
		#endregion

        #region 扩展属性
                #endregion

        #region 索引器
        object this[string name] { get; set; }
        #endregion
    }
}
