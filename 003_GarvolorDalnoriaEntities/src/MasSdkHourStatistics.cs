/*
 * Maps one hourly row of SDK advertising statistics to the SQL Server table MasSdkHourStatistics
 * on the MASPBiz connection through the XCode ORM. Each typed property setter routes changes
 * through OnPropertyChanging and OnPropertyChanged, which is how XCode marks fields dirty; Valid
 * reads those dirty flags to round the two decimal columns before a save. The string indexer reads
 * and writes the backing fields directly by column name, bypassing change tracking. Lookups by ID
 * or provider ID choose between a database query and the cached entity list based on row count.
 * The related ADPlatformProvider is loaded lazily, at most once per instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// SDK小时报表
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("SDK小时报表")]
    [BindIndex("PK_MASSDKHOURSTATISTICS", true, "ID")]
    [BindIndex("IX_MasSdkHourStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindTable("MasSdkHourStatistics", Description = "SDK小时报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    public class MasSdkHourStatistics:BaseDalnoriaEntity<MasSdkHourStatistics> , IMasSdkHourStatistics
    {

        #region 数据对象关系映射                        //MODEL VIEW
        #region 字段名定义
        /// <summary>
        /// Holds one Field object per mapped column, resolved once from the table metadata when the
        /// class is first used. Queries and the Dirtys checks in Valid use these objects, so each
        /// name here must match the column name given in the BindColumn attribute below.
        /// </summary>
        public class _
        {

            #region 获取字段名
            /// <summary>
            /// Looks the column up by name in the table metadata that XCode builds from this
            /// entity's binding attributes.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>
            /// 主键ID(自增列)
            /// </summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>
            /// 广告平台商ID
            /// </summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            /// <summary>
            /// 广告平台商名称
            /// </summary>
            public static readonly Field CompanyName = FindByName("CompanyName");

            /// <summary>
            /// SDK版本号
            /// </summary>
            public static readonly Field SDKVersionNumber = FindByName("SDKVersionNumber");

            /// <summary>
            /// 日期
            /// </summary>
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");

            /// <summary>
            /// 时段
            /// </summary>
            public static readonly Field TimeSegment = FindByName("TimeSegment");

            /// <summary>
            /// 系统（1：android 2：ios 3：wp）
            /// </summary>
            public static readonly Field Client = FindByName("Client");

            /// <summary>
            /// 系统名称
            /// </summary>
            public static readonly Field ClientName = FindByName("ClientName");

            /// <summary>
            /// 设备类型（1：手机 2：平板）
            /// </summary>
            public static readonly Field DeviceType = FindByName("DeviceType");

            /// <summary>
            /// 设备名称
            /// </summary>
            public static readonly Field DeviceName = FindByName("DeviceName");

            /// <summary>
            /// 广告位类型（1：Banner 2：插屏 3：全屏）
            /// </summary>
            public static readonly Field AdSpaceType = FindByName("AdSpaceType");

            /// <summary>
            /// 广告位类型名称（Banner、插屏、全屏）
            /// </summary>
            public static readonly Field AdSpaceTypeName = FindByName("AdSpaceTypeName");

            /// <summary>
            /// 请求数
            /// </summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            /// <summary>
            /// 展示数
            /// </summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            /// <summary>
            /// 点击数
            /// </summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            /// <summary>
            /// 结算方式（1：CPM 2：CPC）
            /// </summary>
            public static readonly Field PayMode = FindByName("PayMode");

            /// <summary>
            /// 结算方式名称
            /// </summary>
            public static readonly Field PayModeName = FindByName("PayModeName");

            /// <summary>
            /// 平台商价格
            /// </summary>
            public static readonly Field AdPlatformPrice = FindByName("AdPlatformPrice");

            /// <summary>
            /// 收入
            /// </summary>
            public static readonly Field Income = FindByName("Income");

            #endregion
        }
        #endregion
        #endregion

        #region 对象操作辅助方法

        #region 验证Valid

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first, so any exception it throws stops the save before any
            // rounding happens.
            base.Valid(isNew);
            // Rounds only when the price was changed through its property, which leaves untouched
            // values alone. Five places matches the decimal(18,5) column. Math.Round defaults to
            // banker's rounding, so 1.234567 becomes 1.23457 but 1.234565 becomes 1.23456, because
            // the digit before the 5 is even.
            if( Dirtys[_.AdPlatformPrice] ) this.AdPlatformPrice = System.Math.Round( this.AdPlatformPrice, 5 );
            // Same rule as the price: Income is rounded to five decimals only when it is dirty,
            // using banker's rounding.
            if( Dirtys[_.Income] ) this.Income = System.Math.Round( this.Income, 5 );
        }

        #endregion

        /// <summary>
        /// 广告平台商
        /// </summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            // Loads the provider on first read and then keeps serving the stored reference.
            get
            {
                // Loads only when nothing is held yet, the ID is positive, and no earlier attempt
                // is recorded. The marker key is what prevents a repeated database or cache lookup
                // when FindByID returns null, because the field stays null after such a miss.
                if ( _ADPlatformProvider == null && this.ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider") )
                {
                    // The result may be null if no provider has this ID; the marker set next still
                    // blocks any retry.
                    _ADPlatformProvider = ADPlatformProvider.FindByID( this.ADPlatformProviderID );
                    // Records the load attempt in Dirtys under a key that is not a column name, so
                    // the check above stays false for the rest of this instance's life.
                    Dirtys["ADPlatformProvider"] = true;
                }
                // Null is returned when ADPlatformProviderID is zero or negative, or when the
                // lookup found nothing.
                return _ADPlatformProvider;
            }
            // Stores the reference as given, without changing ADPlatformProviderID or the load
            // marker. Assigning null after a load does not trigger a reload.
            set { _ADPlatformProvider = value; }
        }

        /// <summary>
        /// Keeps the cached related entity out of binary serialization; the XmlIgnore on the
        /// property does the same for XML.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;

        #endregion

        #region 获取/设置 展示收入 扩展属性
        /// <summary>展示收入</summary>
        public decimal ShowIncome
        {
            // ShowIncome has no column binding and no indexer entry, so it lives only in memory
            // and is never loaded or saved. Callers must fill it themselves.
            get{return _ShowIncome;}
            set{_ShowIncome = value;}
        }
        #endregion
        /// <summary>
        /// Backing store for ShowIncome; it is separate from the persisted Income column.
        /// </summary>
        private decimal _ShowIncome;

        #region 获取/设置 点击收入 扩展属性
        /// <summary>点击收入</summary>
        public decimal ClickIncome
        {
            get
            {
                // Plain read of an unmapped, in-memory value that is not derived from ClickNum or
                // any price.
                return _ClickIncome;
            }
            set{ _ClickIncome = value;}
        }
        #endregion   
        /// <summary>
        /// Backing store for ClickIncome, which is likewise never persisted or loaded by the
        /// indexer.
        /// </summary>
        private decimal _ClickIncome;

        #region 扩展查询

        /// <summary>
        /// 根据主键ID(自增列)查找
        /// </summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasSdkHourStatistics FindByID(Int64 id)
        {
            // With 1000 or more rows, the table is queried directly instead of loading it all into
            // the entity cache. For example, 999 rows are searched in the cache, while 1000 rows
            // go to the database.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);

            // For small tables, the match is found in memory within the cached full entity list.
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// 根据广告平台商ID查找
        /// </summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MasSdkHourStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 1000-row threshold as FindByID. Large tables query by the indexed
            // ADPlatformProviderID column.
            if (Meta.Count >= 1000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            // Filters the cached list in memory and returns every row whose provider ID matches.
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }

        #endregion

        #region 高级查询
        
        /// <summary>
        ///对字段构建Like定义语句查询并返回Where表达式
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere( String key )
        {
            // SearchWhereByKeys系列用于构建针对字符串字段的模糊搜索，本系统约定各模块Key搜索空格分隔
            var exp = new WhereExpression();

            // A null or empty key adds no condition. Otherwise SearchWhereByKeys builds fuzzy
            // matches on string fields, with the key split on spaces.
            if( !String.IsNullOrEmpty( key ) ) SearchWhereByKeys( exp.Builder, key );
            // The explicit conversion turns the built expression into WHERE clause text for use in
            // a query.
            return (string)exp;
        }

        #endregion

        #region 接口实现
        #region 属性
        /// <summary>
        /// The backing fields below are written directly by the indexer's setter, while the typed
        /// property setters go through change notification.
        /// </summary>
        private Int64 _ID;
        private Int64 _ADPlatformProviderID;
        private String _CompanyName;
        private String _SDKVersionNumber;
        private DateTime _StatisticsDate;
        private String _TimeSegment;
        private Int32 _Client;
        private String _ClientName;
        private Int32 _DeviceType;
        private String _DeviceName;
        private Int32 _AdSpaceType;
        private String _AdSpaceTypeName;
        private Int64 _RequestNum;
        private Int64 _ShowNum;
        private Int64 _ClickNum;
        private Int32 _PayMode;
        private String _PayModeName;
        private Decimal _AdPlatformPrice;
        private Decimal _Income;

        /// <summary>
        /// 记录ID（非必填属性）
        /// </summary>
        [DataObjectField( true, true, false, 19 )]
        [BindColumn( 1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false )]
        [Description("主键ID(自增列)")]
        [DisplayName("主键ID自增列")]
        public virtual Int64 ID { 
            // Returns the database-assigned key; DataObjectField marks ID as both the primary key
            // and the identity column.
            get { return _ID; }
            // OnPropertyChanging can veto a change. The field is stored and the change is raised
            // only when it returns true, and that notification is how XCode marks the field dirty.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }
        
        /// <summary>
        /// 广告平台商ID（非必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 19 )]
        [BindColumn( 2, "ADPlatformProviderID", "广告平台商ID", null, "bigint", 19, 0, false )]
        [Description("广告平台商ID")]
        [DisplayName("广告平台商ID")]
        public virtual Int64 ADPlatformProviderID { 
            get { return _ADPlatformProviderID; }
            // Changing the ID does not clear the cached ADPlatformProvider or its load marker, so
            // the lazy property may still return the provider loaded for the previous ID.
            set { if (OnPropertyChanging("ADPlatformProviderID", value)) { _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID"); } }
        }
        
        /// <summary>
        /// 广告平台商名称（非必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 100 )]
        [BindColumn( 3, "CompanyName", "广告平台商名称", null, "nvarchar(100)", 0, 0, true )]
        [Description("广告平台商名称")]
        [DisplayName("广告平台商名称")]
        public virtual String CompanyName { 
            get { return _CompanyName; }
            // The company name is stored as its own nvarchar(100) column and is not read from the
            // related ADPlatformProvider.
            set { if (OnPropertyChanging("CompanyName", value)) { _CompanyName = value; OnPropertyChanged("CompanyName"); } }
        }
        
        /// <summary>
        /// SDK版本号（非必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 50 )]
        [BindColumn( 4, "SDKVersionNumber", "SDK版本号", null, "nvarchar(50)", 0, 0, true )]
        [Description("SDK版本号")]
        [DisplayName("SDK版本号")]
        public virtual String SDKVersionNumber { 
            get { return _SDKVersionNumber; }
            set { if (OnPropertyChanging("SDKVersionNumber", value)) { _SDKVersionNumber = value; OnPropertyChanged("SDKVersionNumber"); } }
        }
        
        /// <summary>
        /// 日期（必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 3 )]
        [BindColumn( 5, "StatisticsDate", "日期", null, "datetime", 3, 0, false )]
        [Description("日期")]
        [DisplayName("日期")]
        public virtual DateTime StatisticsDate { 
            get { return _StatisticsDate; }
            // Stores the statistics day; the hour of the row is kept separately in TimeSegment.
            set { if (OnPropertyChanging("StatisticsDate", value)) { _StatisticsDate = value; OnPropertyChanged("StatisticsDate"); } }
        }
        
        /// <summary>
        /// 时段（非必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 20 )]
        [BindColumn( 6, "TimeSegment", "时段", null, "varchar(20)", 0, 0, false )]
        [Description("时段")]
        [DisplayName("时段")]
        public virtual String TimeSegment { 
            get { return _TimeSegment; }
            // The value is kept as free text in a non-Unicode varchar(20) column, and nothing here
            // parses it.
            set { if (OnPropertyChanging("TimeSegment", value)) { _TimeSegment = value; OnPropertyChanged("TimeSegment"); } }
        }
        
        /// <summary>
        /// 系统（1：android 2：ios 3：wp）（必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 10 )]
        [BindColumn( 7, "Client", "系统（1：android 2：ios 3：wp）", null, "int", 10, 0, false )]
        [Description("系统（1：android 2：ios 3：wp）")]
        [DisplayName("系统1：android2：ios3：wp")]
        public virtual Int32 Client { 
            get { return _Client; }
            // Stores the numeric system code described above. ClientName is a separate column and
            // is not derived from this value.
            set { if (OnPropertyChanging("Client", value)) { _Client = value; OnPropertyChanged("Client"); } }
        }
        
        /// <summary>
        /// 系统名称（非必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 50 )]
        [BindColumn( 8, "ClientName", "系统名称", null, "nvarchar(50)", 0, 0, true )]
        [Description("系统名称")]
        [DisplayName("系统名称")]
        public virtual String ClientName { 
            get { return _ClientName; }
            set { if (OnPropertyChanging("ClientName", value)) { _ClientName = value; OnPropertyChanged("ClientName"); } }
        }
        
        /// <summary>
        /// 设备类型（1：手机 2：平板）（必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 10 )]
        [BindColumn( 9, "DeviceType", "设备类型（1：手机 2：平板）", null, "int", 10, 0, false )]
        [Description("设备类型（1：手机 2：平板）")]
        [DisplayName("设备类型1：手机2：平板")]
        public virtual Int32 DeviceType { 
            get { return _DeviceType; }
            // Stores the numeric device code described above; DeviceName is stored independently.
            set { if (OnPropertyChanging("DeviceType", value)) { _DeviceType = value; OnPropertyChanged("DeviceType"); } }
        }
        
        /// <summary>
        /// 设备名称（非必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 100 )]
        [BindColumn( 10, "DeviceName", "设备名称", null, "nvarchar(100)", 0, 0, true )]
        [Description("设备名称")]
        [DisplayName("设备名称")]
        public virtual String DeviceName { 
            get { return _DeviceName; }
            set { if (OnPropertyChanging("DeviceName", value)) { _DeviceName = value; OnPropertyChanged("DeviceName"); } }
        }
        
        /// <summary>
        /// 广告位类型（1：Banner 2：插屏 3：全屏）（必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 10 )]
        [BindColumn( 11, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false )]
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        public virtual Int32 AdSpaceType { 
            get { return _AdSpaceType; }
            // Stores the numeric ad space code described above; AdSpaceTypeName is stored
            // independently.
            set { if (OnPropertyChanging("AdSpaceType", value)) { _AdSpaceType = value; OnPropertyChanged("AdSpaceType"); } }
        }
        
        /// <summary>
        /// 广告位类型名称（Banner、插屏、全屏）（非必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 30 )]
        [BindColumn( 12, "AdSpaceTypeName", "广告位类型名称（Banner、插屏、全屏）", null, "nvarchar(30)", 0, 0, true )]
        [Description("广告位类型名称（Banner、插屏、全屏）")]
        [DisplayName("广告位类型名称Banner、插屏、全屏")]
        public virtual String AdSpaceTypeName { 
            get { return _AdSpaceTypeName; }
            set { if (OnPropertyChanging("AdSpaceTypeName", value)) { _AdSpaceTypeName = value; OnPropertyChanged("AdSpaceTypeName"); } }
        }
        
        /// <summary>
        /// 请求数（必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 19 )]
        [BindColumn( 13, "RequestNum", "请求数", "0", "bigint", 19, 0, false )]
        [Description("请求数")]
        [DisplayName("请求数")]
        public virtual Int64 RequestNum { 
            get { return _RequestNum; }
            // The column default is "0", so the database supplies zero if an insert leaves this
            // column out.
            set { if (OnPropertyChanging("RequestNum", value)) { _RequestNum = value; OnPropertyChanged("RequestNum"); } }
        }
        
        /// <summary>
        /// 展示数（必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 19 )]
        [BindColumn( 14, "ShowNum", "展示数", "0", "bigint", 19, 0, false )]
        [Description("展示数")]
        [DisplayName("展示数")]
        public virtual Int64 ShowNum { 
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }
        
        /// <summary>
        /// 点击数（必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 19 )]
        [BindColumn( 15, "ClickNum", "点击数", "0", "bigint", 19, 0, false )]
        [Description("点击数")]
        [DisplayName("点击数")]
        public virtual Int64 ClickNum { 
            get { return _ClickNum; }
            // The click count is stored as-is; nothing here checks it against ShowNum or
            // RequestNum.
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }
        
        /// <summary>
        /// 结算方式（1：CPM 2：CPC）（必填属性）
        /// </summary>
        [DataObjectField( false, false, true, 10 )]
        [BindColumn( 16, "PayMode", "结算方式（1：CPM 2：CPC）", null, "int", 10, 0, false )]
        [Description("结算方式（1：CPM 2：CPC）")]
        [DisplayName("结算方式1：CPM2：CPC")]
        public virtual Int32 PayMode { 
            get { return _PayMode; }
            // Stores the numeric settlement code described above; PayModeName is a separate
            // column.
            set { if (OnPropertyChanging("PayMode", value)) { _PayMode = value; OnPropertyChanged("PayMode"); } }
        }
        
        /// <summary>
        /// 结算方式名称（必填属性）
        /// </summary>
        [DataObjectField( false, false, true, 20 )]
        [BindColumn( 17, "PayModeName", "结算方式名称", null, "nvarchar(20)", 0, 0, true )]
        [Description("结算方式名称")]
        [DisplayName("结算方式名称")]
        public virtual String PayModeName { 
            get { return _PayModeName; }
            set { if (OnPropertyChanging("PayModeName", value)) { _PayModeName = value; OnPropertyChanged("PayModeName"); } }
        }
        
        /// <summary>
        /// 平台商价格（必填属性）
        /// </summary>
        [DataObjectField( false, false, true, 18 )]
        [BindColumn( 18, "AdPlatformPrice", "平台商价格", null, "decimal", 18, 5, false )]
        [Description("平台商价格")]
        [DisplayName("平台商价格")]
        public virtual Decimal AdPlatformPrice { 
            get { return _AdPlatformPrice; }
            // Values assigned here are rounded to five places in Valid before the save.
            set { if (OnPropertyChanging("AdPlatformPrice", value)) { _AdPlatformPrice = value; OnPropertyChanged("AdPlatformPrice"); } }
        }
        
        /// <summary>
        /// 收入（必填属性）
        /// </summary>
        [DataObjectField( false, false, false, 18 )]
        [BindColumn( 19, "Income", "收入", "0.0", "decimal", 18, 5, false )]
        [Description("收入")]
        [DisplayName("收入")]
        public virtual Decimal Income { 
            get { return _Income; }
            // The column default is "0.0". Values assigned through this setter are rounded to five
            // decimals in Valid.
            set { if (OnPropertyChanging("Income", value)) { _Income = value; OnPropertyChanged("Income"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the boxed backing field for each mapped column name; the match is exact and
            // case-sensitive.
            get
            {
                switch (name)
                {
                    case "ID" : return _ID;
                    case "ADPlatformProviderID" : return _ADPlatformProviderID;
                    case "CompanyName" : return _CompanyName;
                    case "SDKVersionNumber" : return _SDKVersionNumber;
                    case "StatisticsDate" : return _StatisticsDate;
                    case "TimeSegment" : return _TimeSegment;
                    case "Client" : return _Client;
                    case "ClientName" : return _ClientName;
                    case "DeviceType" : return _DeviceType;
                    case "DeviceName" : return _DeviceName;
                    case "AdSpaceType" : return _AdSpaceType;
                    case "AdSpaceTypeName" : return _AdSpaceTypeName;
                    case "RequestNum" : return _RequestNum;
                    case "ShowNum" : return _ShowNum;
                    case "ClickNum" : return _ClickNum;
                    case "PayMode" : return _PayMode;
                    case "PayModeName" : return _PayModeName;
                    case "AdPlatformPrice" : return _AdPlatformPrice;
                    case "Income" : return _Income;
                    // Any other name, including non-column keys, falls through to the base
                    // indexer.
                    default: return base[name];
                }
            }
            // Converts the incoming value with Convert and writes the field directly, skipping
            // OnPropertyChanging, so these assignments do not pass through change tracking. As a
            // result, decimals written here are not rounded in Valid.
            set
            {
                switch (name)
                {
                    // Convert.ToInt64 turns "42" or 42 into 42L and null into 0, but throws on
                    // DBNull or non-numeric text.
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID" : _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "CompanyName" : _CompanyName = Convert.ToString(value); break;
                    case "SDKVersionNumber" : _SDKVersionNumber = Convert.ToString(value); break;
                    // A string value is parsed using the current culture; a null value becomes
                    // DateTime.MinValue.
                    case "StatisticsDate" : _StatisticsDate = Convert.ToDateTime(value); break;
                    case "TimeSegment" : _TimeSegment = Convert.ToString(value); break;
                    // Convert.ToInt32 throws OverflowException if a 64-bit value outside the Int32
                    // range is passed.
                    case "Client" : _Client = Convert.ToInt32(value); break;
                    case "ClientName" : _ClientName = Convert.ToString(value); break;
                    case "DeviceType" : _DeviceType = Convert.ToInt32(value); break;
                    case "DeviceName" : _DeviceName = Convert.ToString(value); break;
                    case "AdSpaceType" : _AdSpaceType = Convert.ToInt32(value); break;
                    case "AdSpaceTypeName" : _AdSpaceTypeName = Convert.ToString(value); break;
                    case "RequestNum" : _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum" : _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum" : _ClickNum = Convert.ToInt64(value); break;
                    case "PayMode" : _PayMode = Convert.ToInt32(value); break;
                    case "PayModeName" : _PayModeName = Convert.ToString(value); break;
                    // Convert.ToDecimal keeps every digit of the input; nothing here trims the
                    // value to the column's five decimals.
                    case "AdPlatformPrice" : _AdPlatformPrice = Convert.ToDecimal(value); break;
                    case "Income" : _Income = Convert.ToDecimal(value); break;
                    // Unknown names are handed to the base indexer, so extra or non-column keys
                    // are still accepted there.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #endregion
    }
}
