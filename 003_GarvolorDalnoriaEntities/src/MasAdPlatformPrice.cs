/*
 * Maps one row of the SQL Server table MasAdPlatformPrice, reached through the MASPBiz connection,
 * to an XCode entity that holds an ad platform provider's price for one combination of client
 * system, device, ad space type and pay mode over a start and end date. Typed property setters
 * pass each change through OnPropertyChanging and OnPropertyChanged so the framework can track
 * which columns changed. The string indexer writes the backing fields directly, without that
 * tracking. Valid reads the change flags in Dirtys, keyed by the Field objects of nested class _,
 * to decide whether to round the price and stamp CreatedOn. Lookups switch between a database
 * query and the in-memory entity cache by row count, and the ADPlatformProvider property loads the
 * related provider once on first read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using NewLife.Log;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace Garvolor.Dalnoria.Entities
{
	/// <summary>Mas.付费形式</summary>
	[Serializable]
	[DataObject]
	[Description(@"Mas.付费形式")]
	[BindIndex("PK_MASADPLATFORMPRICE", true, "ID")]
	[BindIndex("IX_MasAdPlatformPrice_ADPlatformProviderID", false, "ADPlatformProviderID")]
	[BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
	[BindTable("MasAdPlatformPrice", Description = "Mas.付费形式", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
	public class MasAdPlatformPrice : BaseDalnoriaEntity<MasAdPlatformPrice>, IMasAdPlatformPrice
	{
        #region 对象操作
        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first; if it throws, the price is not rounded and CreatedOn is
            // not stamped. On insert, CreatedOn is then set to local DateTime.Now unless the
            // caller already assigned it through the property.
            base.Valid(isNew);
            // Rounding happens only when the price was changed through its property on this
            // instance. A value loaded through the indexer is not flagged in Dirtys, so it is left
            // as it is.
            if (Dirtys[_.AdPlatformPrice])
            {

                // Rounds to 5 decimal places, the scale of the decimal(18,5) column. For example,
                // 1.234567 becomes 1.23457. Math.Round on a decimal rounds midpoints to even, so
                // 0.000005 becomes 0.00000 while 0.000015 becomes 0.00002.
                AdPlatformPrice = Math.Round(AdPlatformPrice, 5);
            }
            // 在新插入数据或者修改了指定字段时进行修正

            if (isNew && !Dirtys[_.CreatedOn]) this.CreatedOn = DateTime.Now;
        }
        #endregion
        #region 扩展属性
        /// <summary>
        /// Holds the related provider after the first read. NonSerialized keeps it out of binary
        /// serialization. The getter queries only when nothing is cached, ADPlatformProviderID is
        /// above zero and Dirtys has no "ADPlatformProvider" key. It then writes that key, so a
        /// lookup that finds nothing is not repeated on later reads. The setter replaces the cached
        /// object without touching that key.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
		/// <summary>ADPlatformProvider</summary>
		[XmlIgnore]
		public ADPlatformProvider ADPlatformProvider { get { if(_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider")) { _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID); Dirtys["ADPlatformProvider"] = true; } return _ADPlatformProvider; } set { _ADPlatformProvider = value; } }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasAdPlatformPrice FindByID(Int64 id)
        {
            // With 1000 or more rows the lookup goes to the database. Below that it searches the
            // full-table entity cache in memory. For example, 999 rows use the cache and 1000 rows
            // issue a query.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商ID查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MasAdPlatformPrice> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 1000-row threshold as FindByID and returns every row whose
            // ADPlatformProviderID equals the argument, either from a query or from the cached
            // entity list.
            if (Meta.Count >= 1000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            else
                return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Starts an empty condition that keyword terms are appended to.
            var exp = new WhereExpression();
            // A null or empty key skips SearchWhereByKeys, so no keyword condition is added.
            // Otherwise the key is handed to that method together with the expression's builder.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is turned into the returned String through its conversion to
            // String.
            return exp;
        }
        #endregion

// 以上为自动化保留区域 ==========================================
        #region 属性
        private Int64 _ID;
        /// <summary>
        /// Backing fields for the mapped columns. Typed properties change them through the
        /// change-notification pair, while the indexer reads and writes them directly.
        /// </summary>
        private Int64 _ADPlatformProviderID;
        private String _ADPlatformName;
        private Int32 _Client;
        /// <summary>
        /// Each name field holds display text next to its numeric code, such as ClientName next to
        /// Client. Nothing in this class keeps the two in step.
        /// </summary>
        private String _ClientName;
        private Int32 _DeviceType;
        private String _DeviceName;
        private Int32 _AdSpaceType;
        private String _AdSpaceTypeName;
        private Int32 _PayMode;
        private String _PayModeName;
        /// <summary>
        /// Matches the decimal(18,5) column. Valid rounds it to that scale only when it has been
        /// changed through the property.
        /// </summary>
        private Decimal _AdPlatformPrice;
        /// <summary>
        /// StartDate and EndDate are non-nullable DateTime, so a row that never had them set holds
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _StartDate;
        private DateTime _EndDate;
        /// <summary>
        /// Filled by Valid on insert when the caller has not set it.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>
        /// The creator and modifier columns are not filled anywhere in this class. Whatever they
        /// hold comes from the caller or the loaded row.
        /// </summary>
        private Int64 _CreatedBy;
        private String _CreatedByName;
        private DateTime _ModifiedOn;
        private Int64 _ModifiedBy;
        private String _ModifiedByName;
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // When OnPropertyChanging returns false, the assignment and OnPropertyChanged are both
            // skipped and the field keeps its old value. The same pattern is used by every
            // property below. ID is the identity primary key, so the database normally assigns it
            // on insert.
            set { if (OnPropertyChanging(_.ID, value)) { _ID = value; OnPropertyChanged(_.ID); } }
        }

        /// <summary>获取/设置 广告平台商ID</summary>
        [DisplayName("广告平台商ID")]
        [Description("广告平台商ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "ADPlatformProviderID", "广告平台商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID
        {
            get { return _ADPlatformProviderID; }
            // This is the foreign key used by the ADPlatformProvider property's lookup and by
            // FindAllByADPlatformProviderID. The lazy property loads only when this value is above
            // zero.
            set { if (OnPropertyChanging(_.ADPlatformProviderID, value)) { _ADPlatformProviderID = value; OnPropertyChanged(_.ADPlatformProviderID); } }
        }

        /// <summary>获取/设置 平台商名称</summary>
        [DisplayName("平台商名称")]
        [Description("平台商名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "ADPlatformName", "平台商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADPlatformName
        {
            get { return _ADPlatformName; }
            set { if (OnPropertyChanging(_.ADPlatformName, value)) { _ADPlatformName = value; OnPropertyChanged(_.ADPlatformName); } }
        }

        /// <summary>获取/设置 系统（1：android 2：ios 3：wp）</summary>
        [DisplayName("系统1：android2：ios3：wp")]
        [Description("系统（1：android 2：ios 3：wp）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "Client", "系统（1：android 2：ios 3：wp）", null, "int", 10, 0, false)]
        public virtual Int32 Client
        {
            get { return _Client; }
            set { if (OnPropertyChanging(_.Client, value)) { _Client = value; OnPropertyChanged(_.Client); } }
        }

        /// <summary>获取/设置 系统名称</summary>
        [DisplayName("系统名称")]
        [Description("系统名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(5, "ClientName", "系统名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ClientName
        {
            get { return _ClientName; }
            set { if (OnPropertyChanging(_.ClientName, value)) { _ClientName = value; OnPropertyChanged(_.ClientName); } }
        }

        /// <summary>获取/设置 设备（1：手机  2：平板）</summary>
        [DisplayName("设备1：手机2：平板")]
        [Description("设备（1：手机  2：平板）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "DeviceType", "设备（1：手机  2：平板）", "1", "int", 10, 0, false)]
        public virtual Int32 DeviceType
        {
            // BindColumn gives this column a default of "1". The CLR field starts at 0 until it is
            // set or loaded.
            get { return _DeviceType; }
            set { if (OnPropertyChanging(_.DeviceType, value)) { _DeviceType = value; OnPropertyChanged(_.DeviceType); } }
        }

        /// <summary>获取/设置 设备名称</summary>
        [DisplayName("设备名称")]
        [Description("设备名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(7, "DeviceName", "设备名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DeviceName
        {
            get { return _DeviceName; }
            set { if (OnPropertyChanging(_.DeviceName, value)) { _DeviceName = value; OnPropertyChanged(_.DeviceName); } }
        }

        /// <summary>获取/设置 广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false)]
        public virtual Int32 AdSpaceType
        {
            get { return _AdSpaceType; }
            set { if (OnPropertyChanging(_.AdSpaceType, value)) { _AdSpaceType = value; OnPropertyChanged(_.AdSpaceType); } }
        }

        /// <summary>获取/设置 广告位类型名称（Banner、插屏、全屏）</summary>
        [DisplayName("广告位类型名称Banner、插屏、全屏")]
        [Description("广告位类型名称（Banner、插屏、全屏）")]
        [DataObjectField(false, false, false, 30)]
        [BindColumn(9, "AdSpaceTypeName", "广告位类型名称（Banner、插屏、全屏）", null, "nvarchar(30)", 0, 0, true)]
        public virtual String AdSpaceTypeName
        {
            get { return _AdSpaceTypeName; }
            set { if (OnPropertyChanging(_.AdSpaceTypeName, value)) { _AdSpaceTypeName = value; OnPropertyChanged(_.AdSpaceTypeName); } }
        }

        /// <summary>获取/设置 结算方式（1：CPM 2：CPC）</summary>
        [DisplayName("结算方式1：CPM2：CPC")]
        [Description("结算方式（1：CPM 2：CPC）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "PayMode", "结算方式（1：CPM 2：CPC）", null, "int", 10, 0, false)]
        public virtual Int32 PayMode
        {
            get { return _PayMode; }
            set { if (OnPropertyChanging(_.PayMode, value)) { _PayMode = value; OnPropertyChanged(_.PayMode); } }
        }

        /// <summary>获取/设置 结算方式名称</summary>
        [DisplayName("结算方式名称")]
        [Description("结算方式名称")]
        [DataObjectField(false, false, false, 20)]
        [BindColumn(11, "PayModeName", "结算方式名称", null, "nvarchar(20)", 0, 0, true)]
        public virtual String PayModeName
        {
            get { return _PayModeName; }
            set { if (OnPropertyChanging(_.PayModeName, value)) { _PayModeName = value; OnPropertyChanged(_.PayModeName); } }
        }

        /// <summary>获取/设置 平台商价格</summary>
        [DisplayName("平台商价格")]
        [Description("平台商价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(12, "AdPlatformPrice", "平台商价格", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal AdPlatformPrice
        {
            // BindColumn declares a default of "0.0", precision 18 and scale 5 for this column.
            get { return _AdPlatformPrice; }
            set { if (OnPropertyChanging(_.AdPlatformPrice, value)) { _AdPlatformPrice = value; OnPropertyChanged(_.AdPlatformPrice); } }
        }

        /// <summary>获取/设置 开始日期</summary>
        [DisplayName("开始日期")]
        [Description("开始日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "StartDate", "开始日期", null, "datetime", 3, 0, false)]
        public virtual DateTime StartDate
        {
            get { return _StartDate; }
            set { if (OnPropertyChanging(_.StartDate, value)) { _StartDate = value; OnPropertyChanged(_.StartDate); } }
        }

        /// <summary>获取/设置 结束日期</summary>
        [DisplayName("结束日期")]
        [Description("结束日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(14, "EndDate", "结束日期", null, "datetime", 3, 0, false)]
        public virtual DateTime EndDate
        {
            get { return _EndDate; }
            set { if (OnPropertyChanging(_.EndDate, value)) { _EndDate = value; OnPropertyChanged(_.EndDate); } }
        }

        /// <summary>获取/设置 创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(15, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            // DataObjectField marks the column nullable, but the CLR type is a non-nullable
            // DateTime. A row never stamped here reads as DateTime.MinValue.
            get { return _CreatedOn; }
            set { if (OnPropertyChanging(_.CreatedOn, value)) { _CreatedOn = value; OnPropertyChanged(_.CreatedOn); } }
        }

        /// <summary>获取/设置 创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(16, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging(_.CreatedBy, value)) { _CreatedBy = value; OnPropertyChanged(_.CreatedBy); } }
        }

        /// <summary>获取/设置 创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(17, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging(_.CreatedByName, value)) { _CreatedByName = value; OnPropertyChanged(_.CreatedByName); } }
        }

        /// <summary>获取/设置 修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(18, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging(_.ModifiedOn, value)) { _ModifiedOn = value; OnPropertyChanged(_.ModifiedOn); } }
        }

        /// <summary>获取/设置 修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(19, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging(_.ModifiedBy, value)) { _ModifiedBy = value; OnPropertyChanged(_.ModifiedBy); } }
        }

        /// <summary>获取/设置 修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(20, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging(_.ModifiedByName, value)) { _ModifiedByName = value; OnPropertyChanged(_.ModifiedByName); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing field boxed as object for a known column name, without going
            // through the typed getter.
            get
            {
                // Matching is exact and case-sensitive, so "id" does not hit the "ID" case and
                // falls through to the base indexer.
                switch (name)
                {
                    case "ID" : return _ID;
                    case "ADPlatformProviderID" : return _ADPlatformProviderID;
                    case "ADPlatformName" : return _ADPlatformName;
                    case "Client" : return _Client;
                    case "ClientName" : return _ClientName;
                    case "DeviceType" : return _DeviceType;
                    case "DeviceName" : return _DeviceName;
                    case "AdSpaceType" : return _AdSpaceType;
                    case "AdSpaceTypeName" : return _AdSpaceTypeName;
                    case "PayMode" : return _PayMode;
                    case "PayModeName" : return _PayModeName;
                    case "AdPlatformPrice" : return _AdPlatformPrice;
                    case "StartDate" : return _StartDate;
                    case "EndDate" : return _EndDate;
                    case "CreatedOn" : return _CreatedOn;
                    case "CreatedBy" : return _CreatedBy;
                    case "CreatedByName" : return _CreatedByName;
                    case "ModifiedOn" : return _ModifiedOn;
                    case "ModifiedBy" : return _ModifiedBy;
                    case "ModifiedByName" : return _ModifiedByName;
                    // Names that are not columns of this table are passed to the base indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields, with neither OnPropertyChanging nor
                // OnPropertyChanged called. Values set here are therefore not flagged in Dirtys.
                switch (name)
                {
                    // Convert.ToInt64 accepts numeric types and numeric strings, so "42" becomes
                    // 42. A null gives 0, while DBNull.Value throws InvalidCastException.
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID" : _ADPlatformProviderID = Convert.ToInt64(value); break;
                    // Convert.ToString turns any object into its string form, so a number such as
                    // 5 is stored as "5".
                    case "ADPlatformName" : _ADPlatformName = Convert.ToString(value); break;
                    // The integer code columns use Convert.ToInt32. A value outside the Int32
                    // range throws OverflowException instead of wrapping.
                    case "Client" : _Client = Convert.ToInt32(value); break;
                    case "ClientName" : _ClientName = Convert.ToString(value); break;
                    case "DeviceType" : _DeviceType = Convert.ToInt32(value); break;
                    case "DeviceName" : _DeviceName = Convert.ToString(value); break;
                    case "AdSpaceType" : _AdSpaceType = Convert.ToInt32(value); break;
                    case "AdSpaceTypeName" : _AdSpaceTypeName = Convert.ToString(value); break;
                    case "PayMode" : _PayMode = Convert.ToInt32(value); break;
                    case "PayModeName" : _PayModeName = Convert.ToString(value); break;
                    // The decimal is stored unrounded. Because no dirty flag is set here, Valid
                    // will not round it to 5 places later.
                    case "AdPlatformPrice" : _AdPlatformPrice = Convert.ToDecimal(value); break;
                    // A string date is parsed with the current culture's format rules. A null
                    // gives DateTime.MinValue.
                    case "StartDate" : _StartDate = Convert.ToDateTime(value); break;
                    case "EndDate" : _EndDate = Convert.ToDateTime(value); break;
                    case "CreatedOn" : _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy" : _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName" : _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn" : _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy" : _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName" : _ModifiedByName = Convert.ToString(value); break;
                    // Unknown names are forwarded to the base indexer's setter unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得Mas.付费形式字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Looks up a column's Field in the table metadata by name. The static fields below are
            /// resolved once, when the nested class _ is first used. They serve as keys for Dirtys
            /// and as the columns in the Find and FindAll calls above.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");
            
            /// <summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");
            
            /// <summary>平台商名称</summary>
            public static readonly Field ADPlatformName = FindByName("ADPlatformName");
            
            /// <summary>系统（1：android 2：ios 3：wp）</summary>
            public static readonly Field Client = FindByName("Client");
            
            /// <summary>系统名称</summary>
            public static readonly Field ClientName = FindByName("ClientName");
            
            /// <summary>设备（1：手机  2：平板）</summary>
            public static readonly Field DeviceType = FindByName("DeviceType");
            
            /// <summary>设备名称</summary>
            public static readonly Field DeviceName = FindByName("DeviceName");
            
            /// <summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
            public static readonly Field AdSpaceType = FindByName("AdSpaceType");
            
            /// <summary>广告位类型名称（Banner、插屏、全屏）</summary>
            public static readonly Field AdSpaceTypeName = FindByName("AdSpaceTypeName");
            
            /// <summary>结算方式（1：CPM 2：CPC）</summary>
            public static readonly Field PayMode = FindByName("PayMode");
            
            /// <summary>结算方式名称</summary>
            public static readonly Field PayModeName = FindByName("PayModeName");
            
            /// <summary>平台商价格</summary>
            public static readonly Field AdPlatformPrice = FindByName("AdPlatformPrice");
            
            /// <summary>开始日期</summary>
            public static readonly Field StartDate = FindByName("StartDate");
            
            /// <summary>结束日期</summary>
            public static readonly Field EndDate = FindByName("EndDate");
            
            /// <summary>创建时间</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            
            /// <summary>创建者ID</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            
            /// <summary>创建者名称</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            
            /// <summary>修改时间</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            
            /// <summary>修改者ID</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            
            /// <summary>修改者名称</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");
            
        }
        #endregion
    }
}
