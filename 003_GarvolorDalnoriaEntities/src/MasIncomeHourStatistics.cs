/*
 * Maps one row of the MasIncomeHourStatistics table on the MASPBiz SQL Server connection to an
 * XCode entity. Each row holds hourly request, show and click counts and income for one provider,
 * split by client system, device type, ad space type and pay mode. Every column has a private
 * field and a property whose setter goes through OnPropertyChanging/OnPropertyChanged, while the
 * string indexer reads and writes the same fields directly by column name. Valid rounds the two
 * decimal amounts before a save, and the provider object is loaded lazily from
 * ADPlatformProviderID. The static finders choose between a database query and the entity cache by
 * row count, using the Field handles from the nested _ class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;

using NewLife;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Dalnoria.Entities;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>MAS.收入小时报表</summary>
    [Serializable]
    [DataObject]
    [Description("MAS.收入小时报表")]
    [BindIndex("PK_MASINCOMEHOURSTATISTICS", true, "ID")]
    [BindIndex("IX_MasIncomeHourStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("MasIncomeHourStatistics", Description = "MAS.收入小时报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class MasIncomeHourStatistics : BaseDalnoriaEntity<MasIncomeHourStatistics>, IMasIncomeHourStatistics
    {
        #region 对象操作
        /// <summary>验证数据
        /// 通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // 这里验证参数范围，建议抛出参数异常，指定参数名，前端用户界面可以捕获参数异常并聚焦到对应的参数输入框
            base.Valid(isNew);
            // Valid runs after the base checks and rounds only amounts that Dirtys marks as
            // changed since load. Rounding to 5 places matches the decimal(18,5) column scale, so
            // 1.234567 becomes 1.23457 in memory before the write and the entity holds what the
            // column will store.
            if (Dirtys[_.AdPlatformPrice]) AdPlatformPrice = Math.Round(AdPlatformPrice,5);
            // Income gets the same rounding. An Income that has not changed is left exactly as
            // loaded.
            if (Dirtys[_.Income]) Income = Math.Round(Income,5);
        }
        /// <summary>
        /// Holds the related provider row once fetched. NonSerialized keeps the provider object out
        /// of binary serialization of this entity.
        /// </summary>
        [NonSerialized]
        ADPlatformProvider _ADPlatformProvider;

        ///<summary>广告平台（开发者模块），关联表的数据对象</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // The lookup runs at most once while the "ADPlatformProvider" key stays in Dirtys.
                // That key records that a lookup was tried, so a provider ID with no matching row
                // keeps returning null on later reads without querying again. An ID of 0 or below
                // never triggers a lookup.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    // Setting the marker after the lookup, whatever its result, is what stops a
                    // missing provider from being queried on every access.
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // The setter only replaces the cached object. It changes neither ADPlatformProviderID
            // nor the Dirtys marker, so the object and the ID can disagree until the caller sets
            // the ID as well.
            set { _ADPlatformProvider = value; }
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// ShowIncome and ClickIncome carry no BindColumn, so they are neither loaded nor saved.
        /// They are also absent from the indexer switch and the _ field list, and they stay 0
        /// unless code fills them after a query.
        /// </summary>
        private Decimal _ShowIncome;
        /// <summary>展示收入</summary>
        public Decimal ShowIncome
        {
            get { return _ShowIncome; }
            set { _ShowIncome = value; }
        }

        /// <summary>
        /// Like ShowIncome, this is a calculated slot for callers. Nothing in this class computes
        /// or reads it.
        /// </summary>
        private Decimal _ClickIncome;
        /// <summary>点击收入</summary>
        public Decimal ClickIncome
        {
            get { return _ClickIncome; }
            set { _ClickIncome = value; }
        }
        #endregion
      
        /// <summary>根据ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasIncomeHourStatistics FindByID(Int64 id)
        {
            // With fewer than 1000 rows, the lookup searches the in-memory entity cache. At 1000
            // rows or more it issues a query on the ID column instead, so large tables are not
            // pulled wholly into memory.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>广告平台商ID</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MasIncomeHourStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // This uses the same 1000-row switch as FindByID. The cached branch filters the
            // in-memory list, and the other branch runs a query on the indexed
            // ADPlatformProviderID column.
            if (Meta.Count >= 1000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }

        #region Helper
        /// <summary>构造查询条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Keyword conditions are added only for a non-empty key, so null or "" gives an
            // expression with no conditions. The WhereExpression is converted to a String when it
            // is returned.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region IMasIncomeHourStatistics Members
        /// <summary>
        /// The columns from here follow BindColumn order. Each setter assigns only when
        /// OnPropertyChanging returns true, then raises OnPropertyChanged so the entity records the
        /// change.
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
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _ADPlatformProviderID;
        /// <summary>广告平台商ID</summary>
        [DisplayName("广告平台商ID")]
        [Description("广告平台商ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "ADPlatformProviderID", "广告平台商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID
        {
            get { return _ADPlatformProviderID; }
            set { if (OnPropertyChanging("ADPlatformProviderID", value)) { _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID"); } }
        }

        private String _CompanyName;
        /// <summary>广告平台商名称</summary>
        [DisplayName("广告平台商名称")]
        [Description("广告平台商名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "CompanyName", "广告平台商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CompanyName
        {
            get { return _CompanyName; }
            set { if (OnPropertyChanging("CompanyName", value)) { _CompanyName = value; OnPropertyChanged("CompanyName"); } }
        }

        /// <summary>
        /// This is a datetime column, and nothing here strips the time part. Rows for the same day
        /// compare equal only if callers store the same time of day.
        /// </summary>
        private DateTime _StatisticsDate;
        /// <summary>日期</summary>
        [DisplayName("日期")]
        [Description("日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(4, "StatisticsDate", "日期", null, "datetime", 3, 0, false)]
        public virtual DateTime StatisticsDate
        {
            get { return _StatisticsDate; }
            set { if (OnPropertyChanging("StatisticsDate", value)) { _StatisticsDate = value; OnPropertyChanged("StatisticsDate"); } }
        }

        /// <summary>
        /// TimeSegment is free text of up to 20 characters. Nothing in this class checks its
        /// format.
        /// </summary>
        private String _TimeSegment;
        /// <summary>时段</summary>
        [DisplayName("时段")]
        [Description("时段")]
        [DataObjectField(false, false, false, 20)]
        [BindColumn(5, "TimeSegment", "时段", null, "varchar(20)", 0, 0, false)]
        public virtual String TimeSegment
        {
            get { return _TimeSegment; }
            set { if (OnPropertyChanging("TimeSegment", value)) { _TimeSegment = value; OnPropertyChanged("TimeSegment"); } }
        }

        /// <summary>
        /// The code mapping comes from the column description: 1 android, 2 ios, 3 wp. ClientName
        /// stores the display text separately, and nothing here keeps the two in step.
        /// </summary>
        private Int32 _Client;
        /// <summary>系统（1：android 2：ios 3：wp）</summary>
        [DisplayName("系统1：android2：ios3：wp")]
        [Description("系统（1：android 2：ios 3：wp）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "Client", "系统（1：android 2：ios 3：wp）", null, "int", 10, 0, false)]
        public virtual Int32 Client
        {
            get { return _Client; }
            set { if (OnPropertyChanging("Client", value)) { _Client = value; OnPropertyChanged("Client"); } }
        }

        private String _ClientName;
        /// <summary>系统名称</summary>
        [DisplayName("系统名称")]
        [Description("系统名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(7, "ClientName", "系统名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ClientName
        {
            get { return _ClientName; }
            set { if (OnPropertyChanging("ClientName", value)) { _ClientName = value; OnPropertyChanged("ClientName"); } }
        }

        /// <summary>
        /// The same code-plus-name pattern applies: DeviceType 1 is phone and 2 is tablet, and
        /// DeviceName is set independently.
        /// </summary>
        private Int32 _DeviceType;
        /// <summary>设备类型（1：手机 2：平板）</summary>
        [DisplayName("设备类型1：手机2：平板")]
        [Description("设备类型（1：手机 2：平板）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "DeviceType", "设备类型（1：手机 2：平板）", null, "int", 10, 0, false)]
        public virtual Int32 DeviceType
        {
            get { return _DeviceType; }
            set { if (OnPropertyChanging("DeviceType", value)) { _DeviceType = value; OnPropertyChanged("DeviceType"); } }
        }

        private String _DeviceName;
        /// <summary>设备名称</summary>
        [DisplayName("设备名称")]
        [Description("设备名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(9, "DeviceName", "设备名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DeviceName
        {
            get { return _DeviceName; }
            set { if (OnPropertyChanging("DeviceName", value)) { _DeviceName = value; OnPropertyChanged("DeviceName"); } }
        }

        /// <summary>
        /// AdSpaceType 1 is Banner, 2 is interstitial and 3 is full screen. AdSpaceTypeName is its
        /// separately stored label.
        /// </summary>
        private Int32 _AdSpaceType;
        /// <summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false)]
        public virtual Int32 AdSpaceType
        {
            get { return _AdSpaceType; }
            set { if (OnPropertyChanging("AdSpaceType", value)) { _AdSpaceType = value; OnPropertyChanged("AdSpaceType"); } }
        }

        private String _AdSpaceTypeName;
        /// <summary>广告位类型名称（Banner、插屏、全屏）</summary>
        [DisplayName("广告位类型名称Banner、插屏、全屏")]
        [Description("广告位类型名称（Banner、插屏、全屏）")]
        [DataObjectField(false, false, false, 30)]
        [BindColumn(11, "AdSpaceTypeName", "广告位类型名称（Banner、插屏、全屏）", null, "nvarchar(30)", 0, 0, true)]
        public virtual String AdSpaceTypeName
        {
            get { return _AdSpaceTypeName; }
            set { if (OnPropertyChanging("AdSpaceTypeName", value)) { _AdSpaceTypeName = value; OnPropertyChanged("AdSpaceTypeName"); } }
        }

        /// <summary>
        /// RequestNum, ShowNum and ClickNum use bigint with a database default of "0", as given in
        /// BindColumn.
        /// </summary>
        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(12, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
        public virtual Int64 RequestNum
        {
            get { return _RequestNum; }
            set { if (OnPropertyChanging("RequestNum", value)) { _RequestNum = value; OnPropertyChanged("RequestNum"); } }
        }

        private Int64 _ShowNum;
        /// <summary>展示数</summary>
        [DisplayName("展示数")]
        [Description("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(13, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ShowNum
        {
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }

        private Int64 _ClickNum;
        /// <summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(14, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        /// <summary>
        /// PayMode 1 is CPM and 2 is CPC, per its description. PayModeName is the separately stored
        /// label.
        /// </summary>
        private Int32 _PayMode;
        /// <summary>结算方式（1：CPM 2：CPC）</summary>
        [DisplayName("结算方式1：CPM2：CPC")]
        [Description("结算方式（1：CPM 2：CPC）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(15, "PayMode", "结算方式（1：CPM 2：CPC）", null, "int", 10, 0, false)]
        public virtual Int32 PayMode
        {
            get { return _PayMode; }
            set { if (OnPropertyChanging("PayMode", value)) { _PayMode = value; OnPropertyChanged("PayMode"); } }
        }

        private String _PayModeName;
        /// <summary>结算方式名称</summary>
        [DisplayName("结算方式名称")]
        [Description("结算方式名称")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(16, "PayModeName", "结算方式名称", null, "nvarchar(20)", 0, 0, true)]
        public virtual String PayModeName
        {
            get { return _PayModeName; }
            set { if (OnPropertyChanging("PayModeName", value)) { _PayModeName = value; OnPropertyChanged("PayModeName"); } }
        }

        /// <summary>
        /// AdPlatformPrice and Income are decimal(18,5), which is why Valid rounds both of them to
        /// 5 places.
        /// </summary>
        private Decimal _AdPlatformPrice;
        /// <summary>平台商价格</summary>
        [DisplayName("平台商价格")]
        [Description("平台商价格")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(17, "AdPlatformPrice", "平台商价格", null, "decimal", 18, 5, false)]
        public virtual Decimal AdPlatformPrice
        {
            get { return _AdPlatformPrice; }
            set { if (OnPropertyChanging("AdPlatformPrice", value)) { _AdPlatformPrice = value; OnPropertyChanged("AdPlatformPrice"); } }
        }

        private Decimal _Income;
        /// <summary>收入</summary>
        [DisplayName("收入")]
        [Description("收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(18, "Income", "收入", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal Income
        {
            get { return _Income; }
            set { if (OnPropertyChanging("Income", value)) { _Income = value; OnPropertyChanged("Income"); } }
        }
        #endregion

        #region 获取字段
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损失
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // This gives name-based field access without reflection. The getter returns the raw
            // backing field, so it sees the same values as the properties.
            get
            {
                // Names not listed here, including ShowIncome and ClickIncome, fall through to the
                // base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "CompanyName": return _CompanyName;
                    case "StatisticsDate": return _StatisticsDate;
                    case "TimeSegment": return _TimeSegment;
                    case "Client": return _Client;
                    case "ClientName": return _ClientName;
                    case "DeviceType": return _DeviceType;
                    case "DeviceName": return _DeviceName;
                    case "AdSpaceType": return _AdSpaceType;
                    case "AdSpaceTypeName": return _AdSpaceTypeName;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "PayMode": return _PayMode;
                    case "PayModeName": return _PayModeName;
                    case "AdPlatformPrice": return _AdPlatformPrice;
                    case "Income": return _Income;
                    default: return base[name];
                }
            }
            // Writes go straight to the backing fields and skip OnPropertyChanging and
            // OnPropertyChanged, so no change events fire from this path. Convert turns null into
            // 0 for numbers, DateTime.MinValue for StatisticsDate and an empty string for text. A
            // DBNull value throws InvalidCastException for the numeric and date columns.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "CompanyName": _CompanyName = Convert.ToString(value); break;
                    case "StatisticsDate": _StatisticsDate = Convert.ToDateTime(value); break;
                    case "TimeSegment": _TimeSegment = Convert.ToString(value); break;
                    case "Client": _Client = Convert.ToInt32(value); break;
                    case "ClientName": _ClientName = Convert.ToString(value); break;
                    case "DeviceType": _DeviceType = Convert.ToInt32(value); break;
                    case "DeviceName": _DeviceName = Convert.ToString(value); break;
                    case "AdSpaceType": _AdSpaceType = Convert.ToInt32(value); break;
                    case "AdSpaceTypeName": _AdSpaceTypeName = Convert.ToString(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    case "PayMode": _PayMode = Convert.ToInt32(value); break;
                    case "PayModeName": _PayModeName = Convert.ToString(value); break;
                    // Decimal values come through Convert.ToDecimal unrounded. Valid rounds only
                    // values whose change Dirtys records.
                    case "AdPlatformPrice": _AdPlatformPrice = Convert.ToDecimal(value); break;
                    case "Income": _Income = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得MAS.收入小时报表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            /// <summary>广告平台商名称</summary>
            public static readonly Field CompanyName = FindByName("CompanyName");

            /// <summary>日期</summary>
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");

            /// <summary>时段</summary>
            public static readonly Field TimeSegment = FindByName("TimeSegment");

            /// <summary>系统（1：android 2：ios 3：wp）</summary>
            public static readonly Field Client = FindByName("Client");

            /// <summary>系统名称</summary>
            public static readonly Field ClientName = FindByName("ClientName");

            /// <summary>设备类型（1：手机 2：平板）</summary>
            public static readonly Field DeviceType = FindByName("DeviceType");

            /// <summary>设备名称</summary>
            public static readonly Field DeviceName = FindByName("DeviceName");

            /// <summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
            public static readonly Field AdSpaceType = FindByName("AdSpaceType");

            /// <summary>广告位类型名称（Banner、插屏、全屏）</summary>
            public static readonly Field AdSpaceTypeName = FindByName("AdSpaceTypeName");

            /// <summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            /// <summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            /// <summary>点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            /// <summary>结算方式（1：CPM 2：CPC）</summary>
            public static readonly Field PayMode = FindByName("PayMode");

            /// <summary>结算方式名称</summary>
            public static readonly Field PayModeName = FindByName("PayModeName");

            /// <summary>平台商价格</summary>
            public static readonly Field AdPlatformPrice = FindByName("AdPlatformPrice");

            /// <summary>收入</summary>
            public static readonly Field Income = FindByName("Income");

            /// <summary>
            /// Each Field handle is looked up once, on first use of _, from the column metadata in
            /// Meta.Table. Valid's Dirtys checks and the finders pass these handles as column keys.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
