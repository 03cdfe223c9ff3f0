using System;

namespace Garvolor.Dalnoria.Entities
{
	public partial interface IADDeploymentTime
	{
		#region 属性
		/// <summary>ID</summary>
		Int64 ID { get; set; }
		/// <summary>广告主ID</summary>
		Int64 AdvertisersID { get; set; }
		/// <summary>广告目标ID</summary>
		Int64 ADTargetID { get; set; }
		/// <summary>投放开始时间（如：9:00 储存为 0900）</summary>
		String PutInStartTime { get; set; }
		/// <summary>投放结束时间（如：9:00 储存为 0900）</summary>
		String PutInEndTime { get; set; }
		#endregion

		#region 获取/设置 字段值
		/// <summary>获取/设置 字段值。</summary>
		/// <param name="name">字段名</param>
		/// <returns></returns>
		Object this[string name] { get; set; }
		#endregion

		#region 扩展属性
		/// <summary>广告主</summary>
		Advertisers Advertisers { get; }
		#endregion
	}
}
