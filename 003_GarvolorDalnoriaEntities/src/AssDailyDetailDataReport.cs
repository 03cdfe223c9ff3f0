/*
 * Maps one row of the AssDailyDetailDataReport table, a daily statistics record for an advertiser,
 * an order and a creative, to an entity with request, show and click counts and three audience
 * figures. The column properties and the string indexer share backing fields, and the nested _
 * class supplies Field objects for queries. The ADCreative, ADOrder and Advertisers properties
 * load their related records by the stored IDs on first read. The year, month and week grouping
 * values and the minimum and maximum dates are plain unbound values, and the static finders choose
 * between the cache and the database at 1000 rows.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web;
using Garvolor.Dalnoria;

namespace Garvolor.Dalnoria.Entities {
    /// <summary>广告主投放统计日报表</summary>
    [Serializable]
    [DataObject]
    [Description("广告主投放统计日报表")]
    [BindIndex("IX_AssDailyDetailDataReport_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_AssDailyDetailDataReport_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AssDailyDetailDataReport_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("PK_ASSDAILYDETAILDATAREPORT", true, "ID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("AssDailyDetailDataReport", Description = "广告主投放统计日报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AssDailyDetailDataReport : BaseDalnoriaEntity<AssDailyDetailDataReport>, IAssDailyDetailDataReport {
        #region 属性
        /// <summary>
        /// The primary key is a bigint, so ID, the foreign keys and every finder here use Int64.
        /// </summary>
        private Int64 _ID;
        ///<summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID {
            get { return _ID; }
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// AdvertisersID, ADOrderID and ADCreativeID each have their own non-unique index and a
        /// BindRelation to the ID of the related table, and the navigation properties below load
        /// related records by these values.
        /// </summary>
        private Int64 _AdvertisersID;
        ///<summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private Int64 _ADOrderID;
        ///<summary>广告订单ID</summary>
        [DisplayName("广告订单ID")]
        [Description("广告订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADOrderID", "广告订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID {
            get { return _ADOrderID; }
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        private Int64 _ADCreativeID;
        ///<summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        /// <summary>
        /// Stored as a datetime; this class does not strip the time of day, so the value is kept
        /// exactly as assigned.
        /// </summary>
        private DateTime _StatisticsDate;
        ///<summary>统计日期</summary>
        [DisplayName("统计日期")]
        [Description("统计日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "StatisticsDate", "统计日期", null, "datetime", 3, 0, false)]
        public virtual DateTime StatisticsDate {
            get { return _StatisticsDate; }
            set { if (OnPropertyChanging("StatisticsDate", value)) { _StatisticsDate = value; OnPropertyChanged("StatisticsDate"); } }
        }

        /// <summary>
        /// The request, show and click counters default to 0 in the database and are held as Int64.
        /// </summary>
        private Int64 _RequestNum;
        ///<summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
        public virtual Int64 RequestNum {
            get { return _RequestNum; }
            set { if (OnPropertyChanging("RequestNum", value)) { _RequestNum = value; OnPropertyChanged("RequestNum"); } }
        }

        private Int64 _ShowNum;
        ///<summary>展示数</summary>
        [DisplayName("展示数")]
        [Description("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(7, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ShowNum {
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }

        private Int64 _ClickNum;
        ///<summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(8, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        private Int64 _IndependentAudience;
        ///<summary>独立受众</summary>
        [DisplayName("独立受众")]
        [Description("独立受众")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(9, "IndependentAudience", "独立受众", null, "bigint", 19, 0, false)]
        public virtual Int64 IndependentAudience {
            get { return _IndependentAudience; }
            set { if (OnPropertyChanging("IndependentAudience", value)) { _IndependentAudience = value; OnPropertyChanged("IndependentAudience"); } }
        }

        private Int64 _NewAudience;
        ///<summary>新增受众</summary>
        [DisplayName("新增受众")]
        [Description("新增受众")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(10, "NewAudience", "新增受众", null, "bigint", 19, 0, false)]
        public virtual Int64 NewAudience {
            get { return _NewAudience; }
            set { if (OnPropertyChanging("NewAudience", value)) { _NewAudience = value; OnPropertyChanged("NewAudience"); } }
        }

        private Int64 _CumulativeAudience;
        ///<summary>累计受众</summary>
        [DisplayName("累计受众")]
        [Description("累计受众")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(11, "CumulativeAudience", "累计受众", null, "bigint", 19, 0, false)]
        public virtual Int64 CumulativeAudience {
            get { return _CumulativeAudience; }
            set { if (OnPropertyChanging("CumulativeAudience", value)) { _CumulativeAudience = value; OnPropertyChanged("CumulativeAudience"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name] {
            get {
                // Exact names map to the backing fields; unknown names go to the base indexer.
                switch (name) {
                    case "ID" : return _ID;
                    case "AdvertisersID" : return _AdvertisersID;
                    case "ADOrderID" : return _ADOrderID;
                    case "ADCreativeID" : return _ADCreativeID;
                    case "StatisticsDate" : return _StatisticsDate;
                    case "RequestNum" : return _RequestNum;
                    case "ShowNum" : return _ShowNum;
                    case "ClickNum" : return _ClickNum;
                    case "IndependentAudience" : return _IndependentAudience;
                    case "NewAudience" : return _NewAudience;
                    case "CumulativeAudience" : return _CumulativeAudience;
                    default: return base[name];
                }
            }
            set {
                switch (name) {
                    // These writes skip OnPropertyChanging and OnPropertyChanged; each value
                    // passes through Convert.ToInt64 or Convert.ToDateTime, so the string "42"
                    // becomes 42, and a value that can't be converted throws.
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID" : _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID" : _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID" : _ADCreativeID = Convert.ToInt64(value); break;
                    case "StatisticsDate" : _StatisticsDate = Convert.ToDateTime(value); break;
                    case "RequestNum" : _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum" : _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum" : _ClickNum = Convert.ToInt64(value); break;
                    case "IndependentAudience" : _IndependentAudience = Convert.ToInt64(value); break;
                    case "NewAudience" : _NewAudience = Convert.ToInt64(value); break;
                    case "CumulativeAudience" : _CumulativeAudience = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告主投放统计日报表字段信息的快捷方式</summary>
        public class _ {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            ///<summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            ///<summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            ///<summary>统计日期</summary>
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");

            ///<summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            ///<summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            ///<summary>点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            ///<summary>独立受众</summary>
            public static readonly Field IndependentAudience = FindByName("IndependentAudience");

            ///<summary>新增受众</summary>
            public static readonly Field NewAudience = FindByName("NewAudience");

            ///<summary>累计受众</summary>
            public static readonly Field CumulativeAudience = FindByName("CumulativeAudience");

            /// <summary>
            /// Called once for each Field when _ is initialized, resolving the name against
            /// Meta.Table.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 对象操作
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew) {
            // Adds no checks beyond the base validation.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// 创意
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        /// <summary>
        /// Left out of XML serialization, and its backing field is left out of binary
        /// serialization, so a serialized report carries ADCreativeID but not the loaded creative.
        /// </summary>
        [XmlIgnore]
        public ADCreative ADCreative {
            get {
                // The lookup runs at most once: only while nothing is cached, the ID is positive
                // and Dirtys has no ADCreative key. The key is set after the lookup, so a lookup
                // that returns null is not repeated; for example, with ID 7 and no matching
                // creative, later reads return null without another query.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative")) {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // The setter replaces the cached object without changing ADCreativeID or Dirtys, so
            // after a set the object and the stored ID need not agree.
            set { _ADCreative = value; }
        }

        /// <summary>
        /// 订单
        /// </summary>
        [NonSerialized]
        private ADOrder _ADOrder;
        [XmlIgnore]
        public ADOrder ADOrder {
            get {
                // Same load-once rule for the order: an ADOrderID of 0 or less never triggers a
                // lookup, and the Dirtys key stops repeated lookups after one attempt.
                if (_ADOrder == null && ADOrderID > 0 && !Dirtys.ContainsKey("ADOrder")) {
                    _ADOrder = ADOrder.FindByID(ADOrderID);
                    Dirtys["ADOrder"] = true;
                }
                return _ADOrder;
            }
            // Assigns the cached order directly; ADOrderID stays as it was.
            set { _ADOrder = value; }
        }

        /// <summary>
        /// 广告主
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        [XmlIgnore]
        public Advertisers Advertisers {
            get {
                // Same load-once rule for the advertiser, keyed on AdvertisersID and the
                // Advertisers key in Dirtys.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers")) {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // Assigns the cached advertiser directly; AdvertisersID stays as it was.
            set { _Advertisers = value; }
        }

        /// <summary>
        /// 年分组编号
        /// </summary>
        private int yearnum;
        /// <summary>
        /// YearNum through MinStatisticsDate have no BindColumn, are not handled by the indexer and
        /// are not in _, so they hold only what callers assign and are not saved as columns.
        /// </summary>
        public int YearNum
        {
            get { return yearnum; }
            set { yearnum = value; }
        }

        /// <summary>
        /// 月分组编号
        /// </summary>
        private int monthnum;
        public int MonthNum
        {
            get { return monthnum; }
            set { monthnum = value; }
        }

        /// <summary>
        /// 周分组编号
        /// </summary>
        private int weekno;
        public int WeekNo
        {
            get { return weekno; }
            set { weekno = value; }
        }

        /// <summary>
        /// 周开始日期
        /// </summary>
        private DateTime datestweekstart;
        /// <summary>
        /// Until it is assigned, this value and DateWeekEnd stay at DateTime.MinValue.
        /// </summary>
        public DateTime DateWeekStart
        {
            get { return datestweekstart; }
            set { datestweekstart = value; }
        }

        /// <summary>
        /// 周结束日期
        /// </summary>
        private DateTime datestweekend;
        public DateTime DateWeekEnd
        {
            get { return datestweekend; }
            set { datestweekend = value; }
        }

        /// <summary>
        /// 统计时间最大值
        /// </summary>
        private DateTime maxstatdate;
        /// <summary>
        /// Like the week dates, the minimum and maximum statistics dates default to
        /// DateTime.MinValue until they are set.
        /// </summary>
        public DateTime MaxStatisticsDate
        {
            get { return maxstatdate; }
            set { maxstatdate = value; }
        }

        /// <summary>
        /// 统计时间最小值
        /// </summary>
        private DateTime minstatdate;
        public DateTime MinStatisticsDate
        {
            get { return minstatdate; }
            set { minstatdate = value; }
        }
        #endregion

        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AssDailyDetailDataReport FindByID(Int64 id) {
            // At 1000 rows or more the ID is queried in the database; below that, the cached
            // entity list is searched.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id); // 实体缓存，不能获取建立了索引的Find
        }

        /// <summary>根据创意ID查找</summary>
        /// <param name="adcreativeid">创意ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssDailyDetailDataReport> FindAllByADCreativeID(Int64 adcreativeid) {
            // Returns every report for the creative: with fewer than 1000 rows the list is
            // filtered from the cache, and otherwise a database query on ADCreativeID builds it.
            if (Meta.Count >= 1000)
                return FindAll(_.ADCreativeID, adcreativeid);
            else
                return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据订单ID查找</summary>
        /// <param name="adorderid">订单ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssDailyDetailDataReport> FindAllByADOrderID(Int64 adorderid) {
            // Same threshold rule, filtering on ADOrderID.
            if (Meta.Count >= 1000)
                return FindAll(_.ADOrderID, adorderid);
            else
                return Meta.Cache.Entities.FindAll(_.ADOrderID, adorderid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssDailyDetailDataReport> FindAllByAdvertisersID(Int64 advertisersid) {
            // Same threshold rule, filtering on AdvertisersID.
            if (Meta.Count >= 1000)
                return FindAll(_.AdvertisersID, advertisersid);
            else
                return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }

        private static String SearchWhere(String key) {
            var exp = new WhereExpression();
            // A null or empty key adds no condition, so the returned string carries no filter.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
    }
}
