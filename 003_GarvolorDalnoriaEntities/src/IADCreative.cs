/*
 * Declares an advertiser's ad creative: name, description, sort order, flags for effectiveness and
 * deletion, ad space type, created and modified stamps, and integer codes whose values OssConst
 * lists.
 */
using System;
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>
	/// ADCreative:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public interface IADCreative
	{
		#region Model
		long ID{ get;set; }
		long AdvertisersID{ get;set; }
		string CreativeName{ get;set; }
		string CreativeDescription{ get;set; }
		/// <summary>
		/// OssConst's CREATIVE_TYPE constants run from 1 to 4 (image, text with image, HTML5, GIF),
		/// and its separate CLICK_EFFECT constants give ClickEffectType its own 1 to 4 codes.
		/// </summary>
		int CreativeType{ get;set; }
		int ClickEffectType{ get;set; }
		int SortCode{ get;set; }
		bool IsEffective{ get;set; }
		bool DeletionStateCode{ get;set; }
		DateTime CreatedOn{ get;set; }
		long CreatedBy{ get;set; }
		string CreatedByName{ get;set; }
		DateTime ModifiedOn{ get;set; }
		long ModifiedBy{ get;set; }
		string ModifiedByName{ get;set; }
		int AdSpaceType{ get;set; }
		/// <summary>
		/// 销售模式，1竞价，2直投,5智能出价,6无出价
		/// </summary>
		int SalesModeID{ get;set; }
		#endregion

		#region 扩展方法
		object this[string name]{ get;set;}
		#endregion
	}
}
