/*
 * Declares the counters for one creative: request, show and click counts as long, and the cost as
 * decimal.
 */
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>
	/// ADCreativeStatistics:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public interface IADCreativeStatistics
	{
		#region Model
		long ID{ get;set; }
		long AdvertisersID{ get;set; }
		long ADCreativeID{ get;set; }
		long RequestNum{ get;set; }
		long ShowNum{ get;set; }
		long ClickNum{ get;set; }
		decimal CostAmount{ get;set; }
		#endregion

		#region 扩展方法
		object this[string name]{ get;set;}
		#endregion
	}
}
