/*
 * Maps one row of the SQL Server table ADPPSDKHourStatistics on connection MASPBiz to an entity
 * with twelve columns: key, platform and SDK ids, day, reporting slot, four counters and three
 * decimal incomes. The typed properties and the string indexer read and write the same backing
 * fields, but only the properties go through OnPropertyChanging and OnPropertyChanged. The
 * ADPlatformProvider property loads the related row on first read and records that in Dirtys.
 * FindByID and FindAllByADPlatformProviderID choose between a database query and the entity cache
 * by row count. The nested class _ holds the Field handles used to build those conditions.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Garvolor.Framework.Common;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告数据SDK统计小时报表
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("广告数据SDK统计小时报表")]
    [BindIndex("AK_PK_ADPPSDKSTATISTI_ADPPSDKH", true, "ID")]
    [BindIndex("IX_ADPPSDKHourStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindIndex("PK_ADPPSDKHOURSTATISTICS", true, "ID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ADPPSDKHourStatistics", Description = "广告数据SDK统计小时报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public partial class ADPPSDKHourStatistics : BaseDalnoriaEntity<ADPPSDKHourStatistics>
    {
        #region 属性
        /// <summary>
        /// Backing field for the key; the indexer writes here directly, which skips change
        /// notification.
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
            // The value is stored, and the change reported, only when OnPropertyChanging returns
            // true; otherwise the assignment is dropped. Every property below follows this same
            // pattern.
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

        /// <summary>
        /// The property Sdkid maps to the column SDKID, while the indexer key and the Field handle
        /// use the property spelling Sdkid.
        /// </summary>
        private Int64 _Sdkid;
        /// <summary>SDKID</summary>
        [DisplayName("SDKID")]
        [Description("SDKID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(3, "SDKID", "SDKID", null, "bigint", 19, 0, false)]
        public virtual Int64 Sdkid
        {
            get { return _Sdkid; }
            set { if (OnPropertyChanging("Sdkid", value)) { _Sdkid = value; OnPropertyChanged("Sdkid"); } }
        }

        /// <summary>
        /// Holds the stored date and time; the hourly query in this class compares only its day
        /// part.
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
        /// Text of length 15 naming the hour slot; the hourly query groups on it as text.
        /// </summary>
        private String _ReportTime;
        /// <summary>统计时段（00:00-00:59）</summary>
        [DisplayName("统计时段00:00-00:59")]
        [Description("统计时段（00:00-00:59）")]
        [DataObjectField(false, false, false, 15)]
        [BindColumn(5, "ReportTime", "统计时段（00:00-00:59）", null, "nvarchar(15)", 0, 0, true)]
        public virtual String ReportTime
        {
            get { return _ReportTime; }
            set { if (OnPropertyChanging("ReportTime", value)) { _ReportTime = value; OnPropertyChanged("ReportTime"); } }
        }

        /// <summary>
        /// The counters are bigint, and the hourly query sums each of them over rows that share a
        /// day, slot, platform and SDK.
        /// </summary>
        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "RequestNum", "请求数", null, "bigint", 19, 0, false)]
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
        [BindColumn(7, "ShowNum", "展示数", null, "bigint", 19, 0, false)]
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
        [BindColumn(8, "ClickNum", "点击数", null, "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        private Int64 _ADNum;
        /// <summary>广告数</summary>
        [DisplayName("广告数")]
        [Description("广告数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "ADNum", "广告数", null, "bigint", 19, 0, false)]
        public virtual Int64 ADNum
        {
            get { return _ADNum; }
            set { if (OnPropertyChanging("ADNum", value)) { _ADNum = value; OnPropertyChanged("ADNum"); } }
        }

        /// <summary>
        /// The incomes are decimal(18,5), so five fractional digits are kept; the hourly query sums
        /// these as well.
        /// </summary>
        private Decimal _ShowIncome;
        /// <summary>展示收入</summary>
        [DisplayName("展示收入")]
        [Description("展示收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(10, "ShowIncome", "展示收入", null, "decimal", 18, 5, false)]
        public virtual Decimal ShowIncome
        {
            get { return _ShowIncome; }
            set { if (OnPropertyChanging("ShowIncome", value)) { _ShowIncome = value; OnPropertyChanged("ShowIncome"); } }
        }

        private Decimal _ClickIncome;
        /// <summary>点击收入</summary>
        [DisplayName("点击收入")]
        [Description("点击收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(11, "ClickIncome", "点击收入", null, "decimal", 18, 5, false)]
        public virtual Decimal ClickIncome
        {
            get { return _ClickIncome; }
            set { if (OnPropertyChanging("ClickIncome", value)) { _ClickIncome = value; OnPropertyChanged("ClickIncome"); } }
        }

        /// <summary>
        /// Summed alongside the other two incomes by the hourly query; nothing in this class
        /// computes it from ShowIncome and ClickIncome.
        /// </summary>
        private Decimal _DayIncome;
        /// <summary>日收入(展示收入加上点击收入)</summary>
        [DisplayName("日收入展示收入加上点击收入")]
        [Description("日收入(展示收入加上点击收入)")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(12, "DayIncome", "日收入(展示收入加上点击收入)", null, "decimal", 18, 5, false)]
        public virtual Decimal DayIncome
        {
            get { return _DayIncome; }
            set { if (OnPropertyChanging("DayIncome", value)) { _DayIncome = value; OnPropertyChanged("DayIncome"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the boxed backing field for each known property name, matched
            // case-sensitively; any other name falls through to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "Sdkid": return _Sdkid;
                    case "StatisticsDate": return _StatisticsDate;
                    case "ReportTime": return _ReportTime;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "ADNum": return _ADNum;
                    case "ShowIncome": return _ShowIncome;
                    case "ClickIncome": return _ClickIncome;
                    case "DayIncome": return _DayIncome;
                    default: return base[name];
                }
            }
            // Writes straight to the backing field with no change events, converting with Convert.
            // A null becomes 0, DateTime.MinValue or an empty string, and a value that cannot be
            // converted throws.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "Sdkid": _Sdkid = Convert.ToInt64(value); break;
                    case "StatisticsDate": _StatisticsDate = Convert.ToDateTime(value); break;
                    case "ReportTime": _ReportTime = Convert.ToString(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    case "ADNum": _ADNum = Convert.ToInt64(value); break;
                    case "ShowIncome": _ShowIncome = Convert.ToDecimal(value); break;
                    case "ClickIncome": _ClickIncome = Convert.ToDecimal(value); break;
                    case "DayIncome": _DayIncome = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Cached related provider. NonSerialized keeps it out of binary serialization, and the
        /// property below is marked XmlIgnore.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;/// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // Loads only when nothing is cached, the id is positive and Dirtys has no
                // ADPlatformProvider entry. The entry is set even if FindByID returns null, so a
                // missing provider is not looked up again. An id of 0 never triggers a lookup.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = Garvolor.Dalnoria.Entities.ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Assigning here replaces the cached object only; ADPlatformProviderID and Dirtys are
            // left as they are.
            set { _ADPlatformProvider = value; }
        }

        /// <summary>根据主键查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPSDKHourStatistics FindByID(Int64 id)
        {
            // With 1000 or more rows the lookup goes to the database; below that it searches the
            // cached entity list. For example, a count of 999 uses the cache and a count of 1000
            // queries the table.
            if(Meta.Count >= 1000)
                return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商查找</summary>
        /// <param name="adplatformproviderid">广告平台商</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPSDKHourStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Same threshold as FindByID: 1000 rows or more queries the database, and fewer rows
            // filters the cached list.
            if(Meta.Count >= 1000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            // 单对象缓存
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #region 扩展属性
        #endregion
    
        #region 扩展查询
        #endregion
    
        #region 高级查询
        #endregion
    
        #region 业务
        #endregion

        #region 字段名
        /// <summary>取得广告数据SDK统计小时报表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves a property name to its Field in the table metadata. The readonly fields
            /// below are filled once, when the class _ is first used.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            public static readonly Field ID = FindByName("ID");
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");
            /// <summary>
            /// The hourly query formats these Field values into its SQL string, so their text form
            /// is what lands in the WHERE clause.
            /// </summary>
            public static readonly Field Sdkid = FindByName("Sdkid");
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");
            public static readonly Field ReportTime = FindByName("ReportTime");
            public static readonly Field RequestNum = FindByName("RequestNum");
            public static readonly Field ShowNum = FindByName("ShowNum");
            public static readonly Field ClickNum = FindByName("ClickNum");
            public static readonly Field ADNum = FindByName("ADNum");
            public static readonly Field ShowIncome = FindByName("ShowIncome");
            public static readonly Field ClickIncome = FindByName("ClickIncome");
            public static readonly Field DayIncome = FindByName("DayIncome");
        }
        #endregion
    }
}
