/*
 * Declares a delivery time window for one ADTargetID; its start and end are strings, unlike the
 * DateTime fields on IADOrder.
 */
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>
	/// ADDeploymentTime:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public interface IADDeploymentTime
	{
		#region Model
		long ID{ get;set; }
		long AdvertisersID{ get;set; }
		long ADTargetID{ get;set; }
		string PutInStartTime{ get;set; }
		string PutInEndTime{ get;set; }
		#endregion

		#region 扩展方法
		object this[string name]{ get;set;}
		#endregion
	}
}
