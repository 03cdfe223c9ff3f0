/*
 * Declares a trend snapshot for one order, keyed by ADOrderID. It holds show and click counts for
 * today and yesterday, each day's cost split into show cost, click cost and a total, and the
 * cumulative audience and cost. Counts are long and amounts decimal.
 */
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>
	/// IADDataTrend:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public interface IADDataTrend
	{
		#region Model
		long ID{ get;set; }
		long AdvertisersID{ get;set; }
		long ADOrderID{ get;set; }
		long CumulativeAudience{ get;set; }
		long TodayShowNum{ get;set; }
		long TodayClickNum{ get;set; }
		decimal TodayShowCostAmount{ get;set; }
		decimal TodayClickCostAmount{ get;set; }
		decimal TodayCostAmount{ get;set; }
		long YesterdayShowNum{ get;set; }
		long YesterdayClickNum{ get;set; }
		decimal YesterdayShowCostAmount{ get;set; }
		decimal YesterdayClickCostAmount{ get;set; }
		decimal YesterdayCostAmount{ get;set; }
		decimal CumulativeCostAmount{ get;set; }
		#endregion

		#region 扩展方法
		object this[string name]{ get;set;}
		#endregion
	}
}
