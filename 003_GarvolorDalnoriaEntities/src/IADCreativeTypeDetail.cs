/*
 * Declares the content of one creative, keyed by ADCreativeID: image size and URL, title and
 * subtitle, icon, HTML5 page and background image.
 */
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>
	/// ADCreativeTypeDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public interface IADCreativeTypeDetail
	{
		#region Model
		long ID{ get;set; }
		long AdvertisersID{ get;set; }
		long ADCreativeID{ get;set; }
		/// <summary>
		/// Takes OssConst's CREATIVE_TYPE codes 1 to 4, the same int field that IADCreative
		/// declares.
		/// </summary>
		int CreativeType{ get;set; }
		int ImageWidth{ get;set; }
		int ImageHeight{ get;set; }
		string ImageUrl{ get;set; }
		string ADTitle{ get;set; }
		string ADSubtitle{ get;set; }
		string IconUrl{ get;set; }
		string HTML5Url{ get;set; }
		string BgImageUrl{ get;set; }
		#endregion

		#region 扩展方法
		object this[string name]{ get;set;}
		#endregion
	}
}
