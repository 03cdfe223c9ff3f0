/*
 * Declares the click behaviour of one creative, tied to it by ADCreativeID and AdvertisersID. It
 * has a field for each outcome that OssConst's CLICK_EFFECT codes name: a web page URL, a phone
 * number, a full-screen image URL and app download details.
 */
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>
	/// ADCreativeClickEffectDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public interface IADCreativeClickEffectDetail
	{
		#region Model
		long ID{ get;set; }
		long AdvertisersID{ get;set; }
		long ADCreativeID{ get;set; }
		int ClickEffectType{ get;set; }
		string WebPageTargetUrl{ get;set; }
		string Tel{ get;set; }
		string FullScreenIconUrl{ get;set; }
		/// <summary>
		/// OssConst's POPUP_MODEL_TYPE codes are 1 for download and 2 for short introduction.
		/// </summary>
		int PopupModelType{ get;set; }
		int AppType{ get;set; }
		string AppName{ get;set; }
		string DownloadUrl{ get;set; }
		bool IsUploadFileApp{ get;set; }
		string Icon{ get;set; }
		string AppDescription{ get;set; }
		string AppScreenshot{ get;set; }
		#endregion

		#region 扩展方法
		object this[string name]{ get;set;}
		#endregion
	}
}
