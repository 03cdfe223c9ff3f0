/*
 * Maps the MonitorSoftware table on the MASPBiz SQL Server connection to an XCode entity that
 * holds a description, Android/IOS/WP download addresses, a sort number, valid and deleted flags,
 * and creator and modifier audit data. Typed properties write their backing fields only after the
 * framework's change hooks allow it. The string indexer reads and writes the same fields by column
 * name. The nested _ class holds the table's Field metadata, which FindByID uses to build its
 * lookup. FindByID reads either the database or the entity cache, depending on the row count.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Xml.Serialization;

using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
	/// <summary>监控软件管理</summary>
	[Serializable]
	[DataObject]
	[Description("监控软件管理")]
	[BindIndex("PK_MONITORSOFTWARE", true, "ID")]
	[BindTable("MonitorSoftware", Description = "监控软件管理", ConnName = "MASPBiz", DbType=DatabaseType.SqlServer)]
	public class MonitorSoftware : BaseDalnoriaEntity<MonitorSoftware>, IMonitorSoftware
	{
		#region 对象操作
		
		/// <summary>
		/// Looks up one row by primary key, choosing the source by table size. For example, with
		/// Meta.Count at 5000 the in-memory cache is searched, and at 5001 the database is queried
		/// instead.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static MonitorSoftware FindByID(Int64 id)
		{
			// The cache's Entities list is only touched when the table has at most 5000 rows, so
			// larger tables never go through it here.
			if(Meta.Count > 5000)
			{
				// Queries through Find with the ID field's metadata and the requested value.
				return Find(_.ID, id);
			}
			else
			{
				// Searches the cached entity list in memory by the ID field, without a database
				// round trip.
				return Meta.Cache.Entities.Find(_.ID, id);
			}
		}

		#endregion

		#region 高级查询
		
		/// <summary>高级搜索</summary>
		/// <param name="key">关键字</param>
		/// <returns></returns>
		private static String SearchWhere(String key)
		{
			// The expression starts with no conditions, and conditions are only added when a key
			// is given.
			var exp = new WhereExpression();
			
			// A null or empty key skips SearchWhereByKeys, so the expression stays without
			// conditions.
			if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

			// The WhereExpression is returned through its conversion to String.
			return exp;
		}
		#endregion

		#region 属性

		/// <summary>
		/// Backing field for the primary key, which DataObjectField marks as key and identity and
		/// not nullable, with precision 19 to match bigint.
		/// </summary>
		private Int64 _ID;
		/// <summary>主键ID(自增列)</summary>
		[DisplayName("主键ID自增列")]
		[Description("主键ID(自增列)")]
		[DataObjectField(true, true, false, 19)]
		[BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
		public virtual Int64 ID
		{
			get { return _ID; }
			// OnPropertyChanging can refuse the new value. Only when it returns true is the field
			// written and OnPropertyChanged raised, and every property below follows the same
			// pattern.
			set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
		}

		/// <summary>
		/// StringLength and the nvarchar(500) column both cap this text at 500 characters, so
		/// values checked against the attribute fit the column.
		/// </summary>
		private String _Description;
		/// <summary>监控软件描述</summary>
		[DisplayName("监控软件描述")]
		[Description("监控软件描述")]
		[DataObjectField(false, false, false, 500)]
		[BindColumn(2, "Description", "监控软件描述", null, "nvarchar(500)", 0, 0, true)]
		[StringLength(500, ErrorMessage = "最大长度为500个字符")]
		public virtual String Description
		{
			get { return _Description; }
			set { if (OnPropertyChanging("Description", value)) { _Description = value; OnPropertyChanged("Description"); } }
		}

		private String _AndroidDownload;
		/// <summary>下载地址（Android）</summary>
		[DisplayName("下载地址Android")]
		[Description("下载地址（Android）")]
		[DataObjectField(false, false, false, 300)]
		[BindColumn(3, "AndroidDownload", "下载地址（Android）", null, "nvarchar(300)", 0, 0, true)]
		[StringLength(300, ErrorMessage = "最大长度为300个字符")]
		public virtual String AndroidDownload
		{
			get { return _AndroidDownload; }
			set { if (OnPropertyChanging("AndroidDownload", value)) { _AndroidDownload = value; OnPropertyChanged("AndroidDownload"); } }
		}

		private String _IOSDownload;
		/// <summary>下载地址（IOS）</summary>
		[DisplayName("下载地址IOS")]
		[Description("下载地址（IOS）")]
		[DataObjectField(false, false, false, 300)]
		[BindColumn(4, "IOSDownload", "下载地址（IOS）", null, "nvarchar(300)", 0, 0, true)]
		[StringLength(300, ErrorMessage = "最大长度为300个字符")]
		public virtual String IOSDownload
		{
			get { return _IOSDownload; }
			set { if (OnPropertyChanging("IOSDownload", value)) { _IOSDownload = value; OnPropertyChanged("IOSDownload"); } }
		}

		private String _WPDownload;
		/// <summary>下载地址（WP）</summary>
		[DisplayName("下载地址WP")]
		[Description("下载地址（WP）")]
		[DataObjectField(false, false, false, 300)]
		[BindColumn(5, "WPDownload", "下载地址（WP）", null, "nvarchar(300)", 0, 0, true)]
		[StringLength(300, ErrorMessage = "最大长度为300个字符")]
		public virtual String WPDownload
		{
			get { return _WPDownload; }
			set { if (OnPropertyChanging("WPDownload", value)) { _WPDownload = value; OnPropertyChanged("WPDownload"); } }
		}

		/// <summary>
		/// Plain int sort key with no default in BindColumn, so a new instance starts at 0.
		/// </summary>
		private Int32 _SortCode;
		/// <summary>排序号</summary>
		[DisplayName("排序号")]
		[Description("排序号")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(6, "SortCode", "排序号", null, "int", 10, 0, false)]
		public virtual Int32 SortCode
		{
			get { return _SortCode; }
			set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
		}

		/// <summary>
		/// The column is a bit whose BindColumn default is "1". On the C# side true stands for 1
		/// (valid) and false for 0 (invalid).
		/// </summary>
		private Boolean _IsEffective;
		/// <summary>是否有效(0：无效 1：有效)</summary>
		[DisplayName("是否有效0：无效1：有效")]
		[Description("是否有效(0：无效 1：有效)")]
		[DataObjectField(false, false, false, 1)]
		[BindColumn(7, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
		public virtual Boolean IsEffective
		{
			get { return _IsEffective; }
			set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
		}

		/// <summary>
		/// Flags deletion in the row itself: true (1) means deleted and the column default is "0".
		/// Rows are marked rather than removed by this flag.
		/// </summary>
		private Boolean _DeletionStateCode;
		/// <summary>是否删除(0：未删除 1：已删除)</summary>
		[DisplayName("是否删除0：未删除1：已删除")]
		[Description("是否删除(0：未删除 1：已删除)")]
		[DataObjectField(false, false, false, 1)]
		[BindColumn(8, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
		public virtual Boolean DeletionStateCode
		{
			get { return _DeletionStateCode; }
			set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
		}

		/// <summary>
		/// The audit fields below come in pairs: a datetime stamp, an Int64 user ID, and a display
		/// name of up to 150 characters, for both creation and modification.
		/// </summary>
		private DateTime _CreatedOn;
		/// <summary>创建时间</summary>
		[DisplayName("创建时间")]
		[Description("创建时间")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(9, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
		public virtual DateTime CreatedOn
		{
			get { return _CreatedOn; }
			set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
		}

		private Int64 _CreatedBy;
		/// <summary>创建者ID</summary>
		[DisplayName("创建者ID")]
		[Description("创建者ID")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(10, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
		public virtual Int64 CreatedBy
		{
			get { return _CreatedBy; }
			set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
		}

		private String _CreatedByName;
		/// <summary>创建者名称</summary>
		[DisplayName("创建者名称")]
		[Description("创建者名称")]
		[DataObjectField(false, false, false, 150)]
		[BindColumn(11, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
		public virtual String CreatedByName
		{
			get { return _CreatedByName; }
			set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
		}

		private DateTime _ModifiedOn;
		/// <summary>修改时间</summary>
		[DisplayName("修改时间")]
		[Description("修改时间")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(12, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
		public virtual DateTime ModifiedOn
		{
			get { return _ModifiedOn; }
			set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
		}

		private Int64 _ModifiedBy;
		/// <summary>修改者ID</summary>
		[DisplayName("修改者ID")]
		[Description("修改者ID")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(13, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
		public virtual Int64 ModifiedBy
		{
			get { return _ModifiedBy; }
			set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
		}

		private String _ModifiedByName;
		/// <summary>修改者名称</summary>
		[DisplayName("修改者名称")]
		[Description("修改者名称")]
		[DataObjectField(false, false, false, 150)]
		[BindColumn(14, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
		public virtual String ModifiedByName
		{
			get { return _ModifiedByName; }
			set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
		}

		#endregion

		#region 获取/设置 字段值

		/// <summary>获取/设置 字段值</summary>
		/// <param name="name">字段名</param>
		/// <returns></returns>
		public override Object this[String name]
		{
			// Matches names exactly and case-sensitively against the fourteen column names.
			// Anything else, including different casing such as "id", goes to the base indexer.
			get
			{
				switch (name)
				{
					case "ID" : return _ID;
					case "Description" : return _Description;
					case "AndroidDownload" : return _AndroidDownload;
					case "IOSDownload" : return _IOSDownload;
					case "WPDownload" : return _WPDownload;
					case "SortCode" : return _SortCode;
					case "IsEffective" : return _IsEffective;
					case "DeletionStateCode" : return _DeletionStateCode;
					case "CreatedOn" : return _CreatedOn;
					case "CreatedBy" : return _CreatedBy;
					case "CreatedByName" : return _CreatedByName;
					case "ModifiedOn" : return _ModifiedOn;
					case "ModifiedBy" : return _ModifiedBy;
					case "ModifiedByName" : return _ModifiedByName;
					default: return base[name];
				}
			}
			// Writes the backing fields directly through Convert, bypassing OnPropertyChanging and
			// OnPropertyChanged, so assignments made here raise no change notification.
			set
			{
				switch (name)
				{
					// Convert.ToInt64 accepts numeric strings and boxed numbers, so "42" becomes
					// 42. A null value gives 0, and text that is not a number throws
					// FormatException.
					case "ID" : _ID = Convert.ToInt64(value); break;
					case "Description" : _Description = Convert.ToString(value); break;
					case "AndroidDownload" : _AndroidDownload = Convert.ToString(value); break;
					case "IOSDownload" : _IOSDownload = Convert.ToString(value); break;
					case "WPDownload" : _WPDownload = Convert.ToString(value); break;
					case "SortCode" : _SortCode = Convert.ToInt32(value); break;
					// Convert.ToBoolean treats any nonzero number as true, so 1 becomes true and 0
					// becomes false. The string "1" throws FormatException, because only "True"
					// and "False" parse as strings.
					case "IsEffective" : _IsEffective = Convert.ToBoolean(value); break;
					case "DeletionStateCode" : _DeletionStateCode = Convert.ToBoolean(value); break;
					// A null value becomes DateTime.MinValue, and a string must parse as a date or
					// it throws FormatException.
					case "CreatedOn" : _CreatedOn = Convert.ToDateTime(value); break;
					case "CreatedBy" : _CreatedBy = Convert.ToInt64(value); break;
					case "CreatedByName" : _CreatedByName = Convert.ToString(value); break;
					case "ModifiedOn" : _ModifiedOn = Convert.ToDateTime(value); break;
					case "ModifiedBy" : _ModifiedBy = Convert.ToInt64(value); break;
					case "ModifiedByName" : _ModifiedByName = Convert.ToString(value); break;
					// Unknown names are handed to the base indexer unchanged.
					default: base[name] = value; break;
				}
			}
		}

		#endregion

		#region 字段名

		/// <summary>取得监控软件管理字段信息的快捷方式</summary>
		public class _
		{
			///<summary>主键ID(自增列)</summary>
			public static readonly Field ID = FindByName("ID");

			///<summary>监控软件描述</summary>
			public static readonly Field Description = FindByName("Description");

			///<summary>下载地址（Android）</summary>
			public static readonly Field AndroidDownload = FindByName("AndroidDownload");

			///<summary>下载地址（IOS）</summary>
			public static readonly Field IOSDownload = FindByName("IOSDownload");

			///<summary>下载地址（WP）</summary>
			public static readonly Field WPDownload = FindByName("WPDownload");

			///<summary>排序号</summary>
			public static readonly Field SortCode = FindByName("SortCode");

			///<summary>是否有效(0：无效 1：有效)</summary>
			public static readonly Field IsEffective = FindByName("IsEffective");

			///<summary>是否删除(0：未删除 1：已删除)</summary>
			public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

			///<summary>创建时间</summary>
			public static readonly Field CreatedOn = FindByName("CreatedOn");

			///<summary>创建者ID</summary>
			public static readonly Field CreatedBy = FindByName("CreatedBy");

			///<summary>创建者名称</summary>
			public static readonly Field CreatedByName = FindByName("CreatedByName");

			///<summary>修改时间</summary>
			public static readonly Field ModifiedOn = FindByName("ModifiedOn");

			///<summary>修改者ID</summary>
			public static readonly Field ModifiedBy = FindByName("ModifiedBy");

			///<summary>修改者名称</summary>
			public static readonly Field ModifiedByName = FindByName("ModifiedByName");

			/// <summary>
			/// Each static Field above is resolved once, when _ is first used, by asking the
			/// entity's table metadata for a column with that name. The string passed must
			/// therefore match a BindColumn name.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}

		#endregion
	}
}
