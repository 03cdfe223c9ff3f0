/*
 * Declares an area-targeting record for one ADTargetID: a centre location, CenterLocationLongitude
 * and CenterLocationDimensions as strings, an int Distance, and the province and city names.
 */
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>
	/// ADDelineationArea:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public interface IADDelineationArea
	{
		#region Model
		long ID{ get;set; }
		long AdvertisersID{ get;set; }
		long ADTargetID{ get;set; }
		string CenterLocation{ get;set; }
		string CenterLocationLongitude{ get;set; }
		string CenterLocationDimensions{ get;set; }
		int Distance{ get;set; }
		string ProvinceName{ get;set; }
		string CityName{ get;set; }
		#endregion

		#region 扩展方法
		object this[string name]{ get;set;}
		#endregion
	}
}
