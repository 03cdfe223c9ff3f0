/*
 * Declares one advertiser's ad order: number and name, delivery start and end, order date,
 * creative count, total and paid amounts as decimal, an int status, audit reason, reviewer and
 * time, flags, and created and modified stamps.
 */
using System;
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>
	/// ADOrder:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public interface IADOrder
	{
		#region Model
		long ID{ get;set; }
		long AdvertisersID{ get;set; }
		string OrderNo{ get;set; }
		string OrderName{ get;set; }
		DateTime PutInStartTime{ get;set; }
		DateTime PutInEndTime{ get;set; }
		DateTime OrderDate{ get;set; }
		int PutInType{ get;set; }
		int CreativeNum{ get;set; }
		decimal OrderTotalAmount{ get;set; }
		decimal OrderPaymentAmount{ get;set; }
		/// <summary>
		/// Takes OssConst's order status codes: -1 draft, 0 waiting for audit, 1 refused, 2
		/// running, 3 completed, 4 stopped and 5 deleted, with -10 standing for all.
		/// </summary>
		int OrderStatus{ get;set; }
		string AuditReason{ get;set; }
		long ReviewersID{ get;set; }
		string ReviewersName{ get;set; }
		DateTime AuditTime{ get;set; }
		bool IsEffective{ get;set; }
		bool DeletionStateCode{ get;set; }
		DateTime CreatedOn{ get;set; }
		long CreatedBy{ get;set; }
		string CreatedByName{ get;set; }
		DateTime ModifiedOn{ get;set; }
		long ModifiedBy{ get;set; }
		string ModifiedByName{ get;set; }
		string Remark{ get;set; }
		#endregion

		#region 扩展方法
		object this[string name]{ get;set;}
		#endregion
	}
}
