/*
 * Declares the fields of a callback record: a long ID, the calling client's identity, version and
 * device values, and created and modified stamps that keep both the user ID and the user name.
 */
using System;
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>
	/// ADCallbackAPI:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public interface IADCallbackAPI
	{
		#region Model
		long ID{ get;set; }
		string Uuid{ get;set; }
		int Client{ get;set; }
		string Version{ get;set; }
		string Density{ get;set; }
		/// <summary>
		/// Long and Lat are strings, so any numeric use of them needs parsing.
		/// </summary>
		string Long{ get;set; }
		string Lat{ get;set; }
		string Pw{ get;set; }
		string Ph{ get;set; }
		string Device{ get;set; }
		DateTime CreatedOn{ get;set; }
		long CreatedBy{ get;set; }
		string CreatedByName{ get;set; }
		DateTime ModifiedOn{ get;set; }
		long ModifiedBy{ get;set; }
		string ModifiedByName{ get;set; }
		#endregion

		#region 扩展方法
		/// <summary>
		/// The string-keyed indexer returns object, so callers must cast what it gives.
		/// </summary>
		object this[string name]{ get;set;}
		#endregion
	}
}
