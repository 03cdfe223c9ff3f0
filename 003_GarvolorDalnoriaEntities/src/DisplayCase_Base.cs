/*
 * Maps the DisplayCase table, bound to the MASPBiz connection as an Access database with a unique
 * primary index on ID, to an entity with fifteen typed properties. Each property setter first
 * calls OnPropertyChanging and stores the value only when that returns true, then raises
 * OnPropertyChanged. A string indexer reads and writes the same backing fields by column name
 * without those calls and converts incoming values to each column's type. The nested _ class
 * resolves each column's Field descriptor from the table metadata, and the query methods of
 * DisplayCase build their conditions from those fields.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
	/// <summary>案列展示</summary>
	[Serializable]
	[DataObject]
	[System.ComponentModel.Description("案列展示")]
	[BindTable("DisplayCase", Description = "案列展示", ConnName = "MASPBiz", DbType = DatabaseType.Access)]
	[BindIndex("PK_DISPLAYCASE", true, "ID")]
	public partial class DisplayCase : BaseDalnoriaEntity<DisplayCase>, IDisplayCase
	{
		#region 属性
		/// <summary>
		/// Backing field for the bigint key; DataObjectField marks it as primary key and identity,
		/// not nullable, 19 digits long.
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
			// When OnPropertyChanging returns false the assignment is dropped and no changed
			// notification follows; every property below repeats this pattern.
			set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
		}

		/// <summary>
		/// The only property with validation attributes: required, and at most 50 characters,
		/// matching its nvarchar(50) column.
		/// </summary>
		private String _ShowCaseName;
		/// <summary>案列名称</summary>
		[Required(ErrorMessage = "请输入案列名称")]
		[StringLength(50, ErrorMessage = "最大长度为50个字符")]
		[DisplayName("案列名称")]
		[Description("案列名称")]
		[DataObjectField(false, false, false, 50)]
		[BindColumn(2, "ShowCaseName", "案列名称", null, "nvarchar(50)", 0, 0, true)]
		public virtual String ShowCaseName
		{
			get { return _ShowCaseName; }
			set { if (OnPropertyChanging("ShowCaseName", value)) { _ShowCaseName = value; OnPropertyChanged("ShowCaseName"); } }
		}

		private String _Logo;
		/// <summary>案例logo</summary>
		[Description("案例logo")]
		[DisplayName("案例logo")]
		[DataObjectField(false, false, false, 300)]
		[BindColumn(3, "Logo", "案例logo", null, "nvarchar(300)", 0, 0, true)]
		public virtual String Logo
		{
			get { return _Logo; }
			set { if (OnPropertyChanging("Logo", value)) { _Logo = value; OnPropertyChanged("Logo"); } }
		}

		private String _ADImageUrl;
		/// <summary>广告图片地址</summary>
		[Description("广告图片地址")]
		[DisplayName("广告图片地址")]
		[DataObjectField(false, false, false, 300)]
		[BindColumn(4, "ADImageUrl", "广告图片地址", null, "nvarchar(300)", 0, 0, true)]
		public virtual String ADImageUrl
		{
			get { return _ADImageUrl; }
			set { if (OnPropertyChanging("ADImageUrl", value)) { _ADImageUrl = value; OnPropertyChanged("ADImageUrl"); } }
		}

		private String _FlashUrl;
		/// <summary>flash地址</summary>
		[Description("flash地址")]
		[DisplayName("flash地址")]
		[DataObjectField(false, false, false, 300)]
		[BindColumn(5, "flashUrl", "flash地址", null, "nvarchar(300)", 0, 0, true)]
		public virtual String FlashUrl
		{
			get { return _FlashUrl; }
			set { if (OnPropertyChanging("FlashUrl", value)) { _FlashUrl = value; OnPropertyChanged("FlashUrl"); } }
		}

		/// <summary>
		/// Held as a plain int; nothing here maps its values to the platforms named in the
		/// description.
		/// </summary>
		private Int32 _PlatfromID;
		/// <summary>平台ID（android，IOS，WP）</summary>
		[Description("平台ID（android，IOS，WP）")]
		[DisplayName("平台IDandroid，IOS，WP")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(6, "PlatfromID", "平台ID（android，IOS，WP）", null, "int", 10, 0, false)]
		public virtual Int32 PlatfromID
		{
			get { return _PlatfromID; }
			set { if (OnPropertyChanging("PlatfromID", value)) { _PlatfromID = value; OnPropertyChanged("PlatfromID"); } }
		}

		/// <summary>
		/// Its column defaults to 1; FindMaxSortCode and SearchDisplayCaseByWhere both order by it.
		/// </summary>
		private Int32 _SortCode;
		/// <summary>排序号</summary>
		[DisplayName("排序号")]
		[Description("排序号")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(7, "SortCode", "排序号", "1", "int", 10, 0, false)]
		public virtual Int32 SortCode
		{
			get { return _SortCode; }
			set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
		}

		/// <summary>
		/// Bound to a bit column that defaults to 1, so true corresponds to the valid state in its
		/// description.
		/// </summary>
		private Boolean _IsEffective;
		/// <summary>是否有效(0：无效 1：有效)</summary>
		[DisplayName("是否有效0：无效1：有效")]
		[Description("是否有效(0：无效 1：有效)")]
		[DataObjectField(false, false, false, 1)]
		[BindColumn(8, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
		public virtual Boolean IsEffective
		{
			get { return _IsEffective; }
			set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
		}

		/// <summary>
		/// Soft-delete flag on a bit column that defaults to 0; the queries in DisplayCase compare
		/// it to 0 to keep only rows not marked deleted.
		/// </summary>
		private Boolean _DeletionStateCode;
		/// <summary>是否删除(0：未删除 1：已删除)</summary>
		[DisplayName("是否删除0：未删除1：已删除")]
		[Description("是否删除(0：未删除 1：已删除)")]
		[DataObjectField(false, false, false, 1)]
		[BindColumn(9, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
		public virtual Boolean DeletionStateCode
		{
			get { return _DeletionStateCode; }
			set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
		}

		/// <summary>
		/// Not nullable, so an unset value stays DateTime.MinValue in memory.
		/// </summary>
		private DateTime _CreatedOn;
		/// <summary>创建时间</summary>
		[Description("创建时间")]
		[DisplayName("创建时间")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(10, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
		public virtual DateTime CreatedOn
		{
			get { return _CreatedOn; }
			set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
		}

		/// <summary>
		/// The creator ID and name are separate columns, and nothing here keeps the name in step
		/// with the ID.
		/// </summary>
		private Int64 _CreatedBy;
		/// <summary>创建者ID</summary>
		[Description("创建者ID")]
		[DisplayName("创建者ID")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(11, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
		public virtual Int64 CreatedBy
		{
			get { return _CreatedBy; }
			set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
		}

		private String _CreatedByName;
		/// <summary>创建者名称</summary>
		[Description("创建者名称")]
		[DisplayName("创建者名称")]
		[DataObjectField(false, false, false, 150)]
		[BindColumn(12, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
		public virtual String CreatedByName
		{
			get { return _CreatedByName; }
			set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
		}

		private DateTime _ModifiedOn;
		/// <summary>修改时间</summary>
		[Description("修改时间")]
		[DisplayName("修改时间")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(13, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
		public virtual DateTime ModifiedOn
		{
			get { return _ModifiedOn; }
			set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
		}

		private Int64 _ModifiedBy;
		/// <summary>修改者ID</summary>
		[Description("修改者ID")]
		[DisplayName("修改者ID")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(14, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
		public virtual Int64 ModifiedBy
		{
			get { return _ModifiedBy; }
			set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
		}

		private String _ModifiedByName;
		/// <summary>修改者名称</summary>
		[Description("修改者名称")]
		[DisplayName("修改者名称")]
		[DataObjectField(false, false, false, 150)]
		[BindColumn(15, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
		public virtual String ModifiedByName
		{
			get { return _ModifiedByName; }
			set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
		}
		#endregion

		#region 获取/设置 字段值
		/// <summary>获取/设置 字段值。</summary>
		public override Object this[String name]
		{
			// Returns the backing field boxed, e.g. PlatfromID and SortCode as Int32 and the ID
			// columns as Int64, without passing through the property getters.
			get
			{
				switch (name)
				{
					case "ID" : return _ID;
					case "ShowCaseName" : return _ShowCaseName;
					case "Logo" : return _Logo;
					case "ADImageUrl" : return _ADImageUrl;
					case "FlashUrl" : return _FlashUrl;
					case "PlatfromID" : return _PlatfromID;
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
			// Writes straight into the backing fields, so a value set here raises neither
			// OnPropertyChanging nor OnPropertyChanged.
			set
			{
				switch (name)
				{
					// Convert.ToInt64 accepts numbers and numeric strings, e.g. "42" becomes 42;
					// null gives 0, and a non-numeric string throws FormatException.
					case "ID" : _ID = Convert.ToInt64(value); break;
					// Convert.ToString turns a null object into an empty string rather than null.
					case "ShowCaseName" : _ShowCaseName = Convert.ToString(value); break;
					case "Logo" : _Logo = Convert.ToString(value); break;
					case "ADImageUrl" : _ADImageUrl = Convert.ToString(value); break;
					case "FlashUrl" : _FlashUrl = Convert.ToString(value); break;
					case "PlatfromID" : _PlatfromID = Convert.ToInt32(value); break;
					case "SortCode" : _SortCode = Convert.ToInt32(value); break;
					// Convert.ToBoolean maps a nonzero number to true and accepts the strings
					// "True" and "False", so a bit value of 1 becomes true; null gives false.
					case "IsEffective" : _IsEffective = Convert.ToBoolean(value); break;
					case "DeletionStateCode" : _DeletionStateCode = Convert.ToBoolean(value); break;
					// Convert.ToDateTime returns DateTime.MinValue for null and parses strings
					// with the current culture.
					case "CreatedOn" : _CreatedOn = Convert.ToDateTime(value); break;
					case "CreatedBy" : _CreatedBy = Convert.ToInt64(value); break;
					case "CreatedByName" : _CreatedByName = Convert.ToString(value); break;
					case "ModifiedOn" : _ModifiedOn = Convert.ToDateTime(value); break;
					case "ModifiedBy" : _ModifiedBy = Convert.ToInt64(value); break;
					case "ModifiedByName" : _ModifiedByName = Convert.ToString(value); break;
					// Names outside the fifteen columns are passed to the base indexer for both
					// reading and writing.
					default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 字段名
		/// <summary>取得案列展示字段信息的快捷方式</summary>
		public class _
		{
			/// <summary>
			/// Looks a column up by name in the entity's table metadata; the static readonly fields
			/// below call it once, when _ is first initialized.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }

			///<summary>主键ID(自增列)</summary>
			public static readonly Field ID = FindByName("ID");

			///<summary>案列名称</summary>
			public static readonly Field ShowCaseName = FindByName("ShowCaseName");

			///<summary>案例logo</summary>
			public static readonly Field Logo = FindByName("Logo");

			///<summary>广告图片地址</summary>
			public static readonly Field ADImageUrl = FindByName("ADImageUrl");

			///<summary>flash地址</summary>
			public static readonly Field FlashUrl = FindByName("FlashUrl");

			///<summary>平台ID（android，IOS，WP）</summary>
			public static readonly Field PlatfromID = FindByName("PlatfromID");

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
		}
		#endregion
	}
}
