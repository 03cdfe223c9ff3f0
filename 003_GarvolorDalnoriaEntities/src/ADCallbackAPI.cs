/*
 * Maps one row of the ADCallbackAPI table on the MASPBiz SQL Server connection to an XCode entity.
 * Each row holds device details for a show, click or install callback, plus creation and
 * modification audit data. Typed properties raise change notifications around each assignment. The
 * string indexer reads and writes the same backing fields directly, so the framework can move
 * values by column name. The nested _ class resolves each property's Field metadata once, and
 * FindByID uses those fields to fetch a record from either the database or the entity cache,
 * depending on table size.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using NewLife.Data;
using NewLife.Log;
using NewLife.Reflection;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace Garvolor.Dalnoria.Entities{
	/// <summary>展示、点击和安装的回调</summary>
[Serializable]
	[DataObject]
	[Description("展示、点击和安装的回调")]
	[BindIndex("PK_ADCALLBACKAPI", true, "ID")]
	[BindTable("ADCallbackAPI", Description = "展示、点击和安装的回调", ConnName = "MASPBiz", DbType=DatabaseType.SqlServer)]
	public class ADCallbackAPI : BaseDalnoriaEntity<ADCallbackAPI>, IADCallbackAPI
	{
		#region 静态方法
		/// <summary>
		/// Chooses the lookup source by row count. When Meta.Count is above 5000, Find queries the
		/// database on the ID field. Otherwise the table is served from Meta.Cache and searched in
		/// memory. For example, a table of 5000 rows still uses the cache, while 5001 rows sends
		/// the query to the database. Both branches match on ID, which the PK_ADCALLBACKAPI unique
		/// index keys.
		/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static ADCallbackAPI FindByID(Int64 id)
		{
			if (Meta.Count > 5000)
				return Find(_.ID, id);
			else
				return Meta.Cache.Entities.Find(_.ID, id);
		}
		/// <summary>
		/// Builds the WHERE text for a keyword search. A null or empty key adds no conditions, so
		/// the result is the text of an empty expression. The String return value comes from
		/// converting the WhereExpression itself.
		/// </summary>
		private static String SearchWhere(String key)
		{
			WhereExpression exp = new WhereExpression();
			// Only a non-empty key reaches SearchWhereByKeys, which writes its conditions into the
			// expression's builder, so the later conversion to String includes them.
			if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

			return exp;
		}
		#endregion
        #region 属性
		/// <summary>
		/// Backing field for the primary key. BindColumn declares it a non-nullable bigint, and the
		/// unique PK_ADCALLBACKAPI index covers it.
		/// </summary>
		private Int64 _ID;
		/// <summary>编号</summary>
		[DisplayName("编号")]
		[Description("编号")]
		[DataObjectField(true, true, false, 19)]
		[BindColumn(1, "ID", "编号", null, "bigint", 19, 0, false)]
		public virtual Int64 ID
		{
			get { return _ID; }
			// The value is stored and OnPropertyChanged is raised only when OnPropertyChanging
			// returns true; otherwise the assignment is dropped without error. Every property
			// setter below follows this pattern, so code that must bypass notifications uses the
			// indexer instead.
			set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
		}

		private String _Uuid;
		/// <summary>设备唯一标识，比如imei或者androidid等</summary>
		[DisplayName("设备唯一标识，比如imei或者androidid等")]
		[Description("设备唯一标识，比如imei或者androidid等")]
		[DataObjectField(false, false, false, 50)]
		[BindColumn(2, "Uuid", "设备唯一标识，比如imei或者androidid等", null, "nvarchar(50)", 0, 0, true)]
		public virtual String Uuid
		{
			get { return _Uuid; }
			set { if (OnPropertyChanging("Uuid", value)) { _Uuid = value; OnPropertyChanged("Uuid"); } }
		}

		/// <summary>
		/// Device type kept as a non-nullable int; it defaults to 0 until assigned.
		/// </summary>
		private Int32 _Client;
		/// <summary>设备类型，如1表示ios，2表示android，3表示wp等</summary>
		[DisplayName("设备类型，如1表示ios，2表示android，3表示wp等")]
		[Description("设备类型，如1表示ios，2表示android，3表示wp等")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(3, "Client", "设备类型，如1表示ios，2表示android，3表示wp等", null, "int", 10, 0, false)]
		public virtual Int32 Client
		{
			get { return _Client; }
			set { if (OnPropertyChanging("Client", value)) { _Client = value; OnPropertyChanged("Client"); } }
		}

		/// <summary>
		/// The property is named Version but is bound to the database column Os_version. SQL uses
		/// the column name, while the indexer and the _ class use "Version", so renaming either
		/// side means updating BindColumn to match.
		/// </summary>
		private String _Version;
		/// <summary>设备操作系统版本，如4.0</summary>
		[DisplayName("设备操作系统版本，如4")]
		[Description("设备操作系统版本，如4.0")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(4, "Os_version", "设备操作系统版本，如4.0", null, "nvarchar(10)", 0, 0, true)]
		public virtual String Version
		{
			get { return _Version; }
			set { if (OnPropertyChanging("Version", value)) { _Version = value; OnPropertyChanged("Version"); } }
		}

		private String _Density;
		/// <summary>设备屏幕的密度 android的取值为0.75、1、1.5 Ios的取值为：1、2。   </summary>
		[DisplayName("设备屏幕的密度android的取值为0")]
		[Description("设备屏幕的密度 android的取值为0.75、1、1.5 Ios的取值为：1、2。   ")]
		[DataObjectField(false, false, false, 50)]
		[BindColumn(5, "Density", "设备屏幕的密度 android的取值为0.75、1、1.5 Ios的取值为：1、2。   ", null, "nvarchar(50)", 0, 0, true)]
		public virtual String Density
		{
			get { return _Density; }
			set { if (OnPropertyChanging("Density", value)) { _Density = value; OnPropertyChanged("Density"); } }
		}

		/// <summary>
		/// Longitude and latitude are kept as text in nvarchar(10) columns, so nothing here parses
		/// them or checks their numeric range.
		/// </summary>
		private String _Long;
		/// <summary>设备所在经度</summary>
		[DisplayName("设备所在经度")]
		[Description("设备所在经度")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(6, "Long", "设备所在经度", null, "nvarchar(10)", 0, 0, true)]
		public virtual String Long
		{
			get { return _Long; }
			set { if (OnPropertyChanging("Long", value)) { _Long = value; OnPropertyChanged("Long"); } }
		}

		private String _Lat;
		/// <summary>设备所在纬度</summary>
		[DisplayName("设备所在纬度")]
		[Description("设备所在纬度")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(7, "Lat", "设备所在纬度", null, "nvarchar(10)", 0, 0, true)]
		public virtual String Lat
		{
			get { return _Lat; }
			set { if (OnPropertyChanging("Lat", value)) { _Lat = value; OnPropertyChanged("Lat"); } }
		}

		/// <summary>
		/// Screen width and height are also strings rather than numbers, so any arithmetic on them
		/// needs parsing by the caller.
		/// </summary>
		private String _Pw;
		/// <summary>设备屏幕宽度</summary>
		[DisplayName("设备屏幕宽度")]
		[Description("设备屏幕宽度")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(8, "Pw", "设备屏幕宽度", null, "nvarchar(10)", 0, 0, true)]
		public virtual String Pw
		{
			get { return _Pw; }
			set { if (OnPropertyChanging("Pw", value)) { _Pw = value; OnPropertyChanged("Pw"); } }
		}

		private String _Ph;
		/// <summary>设备屏幕高度</summary>
		[DisplayName("设备屏幕高度")]
		[Description("设备屏幕高度")]
		[DataObjectField(false, false, false, 10)]
		[BindColumn(9, "Ph", "设备屏幕高度", null, "nvarchar(10)", 0, 0, true)]
		public virtual String Ph
		{
			get { return _Ph; }
			set { if (OnPropertyChanging("Ph", value)) { _Ph = value; OnPropertyChanged("Ph"); } }
		}

		private String _Device;
		/// <summary>设备型号，如HTC、iPhone</summary>
		[DisplayName("设备型号，如HTC、iPhone")]
		[Description("设备型号，如HTC、iPhone")]
		[DataObjectField(false, false, false, 50)]
		[BindColumn(10, "Device", "设备型号，如HTC、iPhone", null, "nvarchar(50)", 0, 0, true)]
		public virtual String Device
		{
			get { return _Device; }
			set { if (OnPropertyChanging("Device", value)) { _Device = value; OnPropertyChanged("Device"); } }
		}

		/// <summary>
		/// Non-nullable datetime that holds DateTime.MinValue until set, since nothing in this
		/// class assigns it a default.
		/// </summary>
		private DateTime _CreatedOn;
		/// <summary>创建时间</summary>
		[DisplayName("创建时间")]
		[Description("创建时间")]
		[DataObjectField(false, false, false, 3)]
		[BindColumn(11, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
		public virtual DateTime CreatedOn
		{
			get { return _CreatedOn; }
			set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
		}

		/// <summary>
		/// Creator ID as a non-nullable bigint; stays 0 until assigned.
		/// </summary>
		private Int64 _CreatedBy;
		/// <summary>创建者ID</summary>
		[DisplayName("创建者ID")]
		[Description("创建者ID")]
		[DataObjectField(false, false, false, 19)]
		[BindColumn(12, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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
		[BindColumn(13, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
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
		[BindColumn(14, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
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
		[BindColumn(15, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
		[BindColumn(16, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
		public virtual String ModifiedByName
		{
			get { return _ModifiedByName; }
			set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
		}
		#endregion

        #region 获取/设置 字段值
		/// <summary>
		/// Gives by-name access to every mapped field, keyed by property name rather than column
		/// name. Names not listed fall through to the base entity's indexer.
		/// </summary>
		public override Object this[String name]
		{
			get
			{
				switch (name)
				{
					// The getter returns the raw backing fields boxed as Object, with no
					// conversion and no change tracking.
					case "ID" : return _ID;
					case "Uuid" : return _Uuid;
					case "Client" : return _Client;
					// Note the key "Version", not "Os_version". A caller that passes the column
					// name falls through to the base indexer instead of this field.
					case "Version" : return _Version;
					case "Density" : return _Density;
					case "Long" : return _Long;
					case "Lat" : return _Lat;
					case "Pw" : return _Pw;
					case "Ph" : return _Ph;
					case "Device" : return _Device;
					case "CreatedOn" : return _CreatedOn;
					case "CreatedBy" : return _CreatedBy;
					case "CreatedByName" : return _CreatedByName;
					case "ModifiedOn" : return _ModifiedOn;
					case "ModifiedBy" : return _ModifiedBy;
					case "ModifiedByName" : return _ModifiedByName;
					default: return base[name];
				}
			}
			// The setter converts with Convert and writes straight to the backing fields, skipping
			// OnPropertyChanging and OnPropertyChanged, so no change notification is raised. A
			// null value becomes 0 for numeric fields, DateTime.MinValue for date fields and an
			// empty string for string fields. Text that cannot be parsed, such as "abc" for
			// Client, throws FormatException.
			set
			{
				switch (name)
				{
					// Accepts any convertible value. For example, the string "42" becomes the
					// Int64 value 42.
					case "ID" : _ID = Convert.ToInt64(value); break;
					case "Uuid" : _Uuid = Convert.ToString(value); break;
					case "Client" : _Client = Convert.ToInt32(value); break;
					case "Version" : _Version = Convert.ToString(value); break;
					case "Density" : _Density = Convert.ToString(value); break;
					case "Long" : _Long = Convert.ToString(value); break;
					case "Lat" : _Lat = Convert.ToString(value); break;
					case "Pw" : _Pw = Convert.ToString(value); break;
					case "Ph" : _Ph = Convert.ToString(value); break;
					case "Device" : _Device = Convert.ToString(value); break;
					// The value must be a DateTime or a parsable date string; an unparsable string
					// throws FormatException, leaving the field unchanged.
					case "CreatedOn" : _CreatedOn = Convert.ToDateTime(value); break;
					case "CreatedBy" : _CreatedBy = Convert.ToInt64(value); break;
					case "CreatedByName" : _CreatedByName = Convert.ToString(value); break;
					case "ModifiedOn" : _ModifiedOn = Convert.ToDateTime(value); break;
					case "ModifiedBy" : _ModifiedBy = Convert.ToInt64(value); break;
					case "ModifiedByName" : _ModifiedByName = Convert.ToString(value); break;
					// Unknown names are passed to the base entity rather than rejected, so a
					// misspelled name never reaches any field in this class.
					default: base[name] = value; break;
				}
			}
		}
		#endregion


        #region 字段名
		/// <summary>取得展示、点击和安装的回调字段信息的快捷方式</summary>
		public class _
		{
			///<summary>编号</summary>
			public static readonly Field ID = FindByName("ID");

			///<summary>设备唯一标识，比如imei或者androidid等</summary>
			public static readonly Field Uuid = FindByName("Uuid");

			///<summary>设备类型，如1表示ios，2表示android，3表示wp等</summary>
			public static readonly Field Client = FindByName("Client");

			///<summary>设备操作系统版本，如4.0</summary>
			public static readonly Field Version = FindByName("Version");

			///<summary>设备屏幕的密度 android的取值为0.75、1、1.5 Ios的取值为：1、2。   </summary>
			public static readonly Field Density = FindByName("Density");

			///<summary>设备所在经度</summary>
			public static readonly Field Long = FindByName("Long");

			///<summary>设备所在纬度</summary>
			public static readonly Field Lat = FindByName("Lat");

			///<summary>设备屏幕宽度</summary>
			public static readonly Field Pw = FindByName("Pw");

			///<summary>设备屏幕高度</summary>
			public static readonly Field Ph = FindByName("Ph");

			///<summary>设备型号，如HTC、iPhone</summary>
			public static readonly Field Device = FindByName("Device");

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
			/// Resolves a Field from the table metadata by property name. Each static field above
			/// calls this once, when _ is first used, so the names must match the property names
			/// for FindByID and other queries built from _ to target the right column.
			/// </summary>
			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}
		#endregion
	}
}
