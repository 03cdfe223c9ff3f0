/*
 * Maps the ADDataTrend table on the MASPBiz SQL Server connection to an entity. Each row holds
 * display counts, click counts and spend for today, for yesterday and in total, for one advertiser
 * and one order, and the class adds queries that read these rows. Lookups by ID or by advertiser
 * search the entity cache while the table holds 5000 rows or fewer, and query the database once it
 * holds more. The newest-row lookups and the summary query build SQL text and pass it to FindAll.
 * The typed properties, the string indexer and the nested _ field table all name the same fifteen
 * columns, so a new column has to be added in all three places and in the attributes.
 */
using System.ComponentModel;
using System;
using System.Linq;
using System.Xml.Serialization;
using XCode;
using System.Data;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>数据趋势——数据概览（上）</summary>
    [Serializable]
    [DataObject]
    [Description("数据趋势——数据概览（上）")]
    [BindIndex("PK_ADDATATREND", true, "ID")]
    [BindIndex("IX_ADDataTrend_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("IX_ADDataTrend_ADOrderID", false, "ADOrderID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindTable("ADDataTrend", Description = "数据趋势——数据概览（上）", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADDataTrend : BaseDalnoriaEntity<ADDataTrend>, IADDataTrend
    {
        #region 对象操作
        /// <summary>
        /// Holds the advertiser once it is loaded. NonSerialized keeps it out of binary
        /// serialization and XmlIgnore on the property keeps it out of XML, so only AdvertisersID
        /// travels with the entity.
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // The lookup runs only when nothing is cached, the foreign key is positive and the
                // Dirtys key is absent. Afterwards it sets that key, so an advertiser that
                // FindByID cannot find stays null on later reads and is not queried again. An
                // AdvertisersID of 0 or below never starts a lookup. Advertisers.FindByID resolves
                // to the static method on the Advertisers type.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers")) { _Advertisers = Advertisers.FindByID(AdvertisersID); Dirtys["Advertisers"] = true; }
                return _Advertisers;
            }
            // Assigning replaces the cached object directly and touches neither AdvertisersID nor
            // the Dirtys marker.
            set { _Advertisers = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADDataTrend FindByID(Int64 id)
        {
            // With more than 5000 rows the cache is skipped and the row is fetched from the
            // database by ID. At 5000 rows or fewer the cached entity list is searched instead.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主IDAdvertisersID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体数组</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADDataTrend> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same 5000-row threshold as FindByID. Both paths return every row for the
            // advertiser across all of its orders.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion
        #region 高级查询
        /// <summary>SearchWhere查询</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // A null or empty key adds no condition, so the expression stays empty. The
            // WhereExpression reaches the caller through its conversion to String.
            WhereExpression exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        //根据广告主ID获取数据
        public static ADDataTrend FindByAdvertisersID(int AdvertisersID)
        {
            // Starts from a new unsaved entity, so an advertiser with no rows gets back this blank
            // object rather than null.
            ADDataTrend result = new ADDataTrend();
            try
            {
                string whereStr = string.Format(" AdvertisersID={0}", AdvertisersID);
                // Sorts by Id descending, so the first element is the newest row. For example,
                // rows with Id 3 and Id 7 for advertiser 5 give back the Id 7 row.
                var criteria = FindAll(whereStr, "Id desc", "", 0, 0).ToList();
                // The loop keeps the first element and breaks at once. With an empty list it never
                // runs and result stays the blank entity.
                foreach (var item in criteria)
                {
                    result = item;
                    break;
                }
            }
            catch (Exception)
            {
                // Rethrows query errors unchanged with their original stack trace, so callers see
                // database failures directly.
                throw;
            }
            return result;
        }
        //根据广告主ID和广告订单ID获取数据
        public static ADDataTrend FindByAdvertisersID(int AdvertisersID, int AdOrderId)
        {
            ADDataTrend result = new ADDataTrend();
            try
            {
                // Narrows the search to one advertiser and order pair. Otherwise it matches the
                // single-argument overload, including the Id-descending order and the blank entity
                // when nothing matches.
                string whereStr = string.Format(" AdvertisersID={0} and ADOrderID={1} ", AdvertisersID, AdOrderId);
                var criteria = FindAll(whereStr, "Id desc", "", 0, 0).ToList();
                foreach (var item in criteria)
                {
                    result = item;
                    break;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// 根据广告主ID汇总数据，广告主ID为0时汇总全部
        /// </summary>
        /// <param name="AdvertisersID"></param>
        /// <returns></returns>
        public static ADDataTrend FindRecords(int AdvertisersID)
        {
            ADDataTrend result = new ADDataTrend();
            try
            {
                // In SQL, SUM over zero rows yields NULL, so ISNULL turns each empty total into 0.
                // Each alias repeats its column name so the result row fills the matching
                // properties. ID, AdvertisersID and ADOrderID are not selected.
                string strSql = "select ISNULL(SUM(CumulativeAudience),0)  CumulativeAudience" +
                ",ISNULL(SUM(TodayShowNum),0)  TodayShowNum" +
                ",ISNULL(SUM(TodayClickNum),0)  TodayClickNum" +
                ",ISNULL(SUM(TodayShowCostAmount),0)  TodayShowCostAmount" +
                ",ISNULL(SUM(TodayClickCostAmount),0)  TodayClickCostAmount" +
                ",ISNULL(SUM(TodayCostAmount),0)  TodayCostAmount" +
                ",ISNULL(SUM(YesterdayShowNum),0)  YesterdayShowNum" +
                ",ISNULL(SUM(YesterdayClickNum),0)  YesterdayClickNum" +
                ",ISNULL(SUM(YesterdayShowCostAmount),0)  YesterdayShowCostAmount" +
                ",ISNULL(SUM(YesterdayClickCostAmount),0)  YesterdayClickCostAmount" +
                ",ISNULL(SUM(YesterdayCostAmount),0)  YesterdayCostAmount" +
                ",ISNULL(SUM(CumulativeCostAmount),0)  CumulativeCostAmount " +
                " from ADDataTrend ";
                // An AdvertisersID of 0 adds no WHERE clause, so the totals cover every row in the
                // table. Any other value, negative ones included, filters to that advertiser.
                if (AdvertisersID != 0)
                {
                    strSql += string.Format(" where AdvertisersID={0}", AdvertisersID);
                }
                // An aggregate without GROUP BY always returns exactly one row, so index 0 exists
                // even when nothing matches. For example, advertiser 9 with TodayShowNum 100 and
                // 250 on two orders gives TodayShowNum 350.
                result = FindAll(strSql)[0];
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }
        #endregion
        #region 属性
        /// <summary>
        /// The string indexer reads and writes these backing fields directly, bypassing the
        /// property setters.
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
            // Each setter first asks OnPropertyChanging, which may refuse the change. Only on true
            // is the field stored and OnPropertyChanged raised. DataObjectField marks ID as
            // primary key and identity, so the database assigns it on insert.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private Int64 _ADOrderID;
        /// <summary>广告订单ID</summary>
        [DisplayName("广告订单ID")]
        [Description("广告订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADOrderID", "广告订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID
        {
            get { return _ADOrderID; }
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        /// <summary>
        /// From here on the metric columns carry a default of "0" in BindColumn, unlike the three
        /// ID columns, whose default is null.
        /// </summary>
        private Int64 _CumulativeAudience;
        /// <summary>累计受众</summary>
        [DisplayName("累计受众")]
        [Description("累计受众")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "CumulativeAudience", "累计受众", "0", "bigint", 19, 0, false)]
        public virtual Int64 CumulativeAudience
        {
            get { return _CumulativeAudience; }
            set { if (OnPropertyChanging("CumulativeAudience", value)) { _CumulativeAudience = value; OnPropertyChanged("CumulativeAudience"); } }
        }

        private Int64 _TodayShowNum;
        /// <summary>今日展示数</summary>
        [DisplayName("今日展示数")]
        [Description("今日展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "TodayShowNum", "今日展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 TodayShowNum
        {
            get { return _TodayShowNum; }
            set { if (OnPropertyChanging("TodayShowNum", value)) { _TodayShowNum = value; OnPropertyChanged("TodayShowNum"); } }
        }

        private Int64 _TodayClickNum;
        /// <summary>今日点击数</summary>
        [DisplayName("今日点击数")]
        [Description("今日点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "TodayClickNum", "今日点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 TodayClickNum
        {
            get { return _TodayClickNum; }
            set { if (OnPropertyChanging("TodayClickNum", value)) { _TodayClickNum = value; OnPropertyChanged("TodayClickNum"); } }
        }

        /// <summary>
        /// Money columns are decimal with precision 18 and scale 2, so the database keeps two
        /// decimal places.
        /// </summary>
        private Decimal _TodayShowCostAmount;
        /// <summary>今日展示消耗金额</summary>
        [DisplayName("今日展示消耗金额")]
        [Description("今日展示消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(7, "TodayShowCostAmount", "今日展示消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal TodayShowCostAmount
        {
            get { return _TodayShowCostAmount; }
            set { if (OnPropertyChanging("TodayShowCostAmount", value)) { _TodayShowCostAmount = value; OnPropertyChanged("TodayShowCostAmount"); } }
        }

        private Decimal _TodayClickCostAmount;
        /// <summary>今日点击消耗金额</summary>
        [DisplayName("今日点击消耗金额")]
        [Description("今日点击消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(8, "TodayClickCostAmount", "今日点击消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal TodayClickCostAmount
        {
            get { return _TodayClickCostAmount; }
            set { if (OnPropertyChanging("TodayClickCostAmount", value)) { _TodayClickCostAmount = value; OnPropertyChanged("TodayClickCostAmount"); } }
        }

        private Decimal _TodayCostAmount;
        /// <summary>今日消耗金额</summary>
        [DisplayName("今日消耗金额")]
        [Description("今日消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(9, "TodayCostAmount", "今日消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal TodayCostAmount
        {
            get { return _TodayCostAmount; }
            set { if (OnPropertyChanging("TodayCostAmount", value)) { _TodayCostAmount = value; OnPropertyChanged("TodayCostAmount"); } }
        }

        private Int64 _YesterdayShowNum;
        /// <summary>昨日展示数</summary>
        [DisplayName("昨日展示数")]
        [Description("昨日展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "YesterdayShowNum", "昨日展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 YesterdayShowNum
        {
            get { return _YesterdayShowNum; }
            set { if (OnPropertyChanging("YesterdayShowNum", value)) { _YesterdayShowNum = value; OnPropertyChanged("YesterdayShowNum"); } }
        }

        private Int64 _YesterdayClickNum;
        /// <summary>昨日点击数</summary>
        [DisplayName("昨日点击数")]
        [Description("昨日点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(11, "YesterdayClickNum", "昨日点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 YesterdayClickNum
        {
            get { return _YesterdayClickNum; }
            set { if (OnPropertyChanging("YesterdayClickNum", value)) { _YesterdayClickNum = value; OnPropertyChanged("YesterdayClickNum"); } }
        }

        private Decimal _YesterdayShowCostAmount;
        /// <summary>昨日展示消耗金额</summary>
        [DisplayName("昨日展示消耗金额")]
        [Description("昨日展示消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(12, "YesterdayShowCostAmount", "昨日展示消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal YesterdayShowCostAmount
        {
            get { return _YesterdayShowCostAmount; }
            set { if (OnPropertyChanging("YesterdayShowCostAmount", value)) { _YesterdayShowCostAmount = value; OnPropertyChanged("YesterdayShowCostAmount"); } }
        }

        private Decimal _YesterdayClickCostAmount;
        /// <summary>昨日点击消耗金额</summary>
        [DisplayName("昨日点击消耗金额")]
        [Description("昨日点击消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(13, "YesterdayClickCostAmount", "昨日点击消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal YesterdayClickCostAmount
        {
            get { return _YesterdayClickCostAmount; }
            set { if (OnPropertyChanging("YesterdayClickCostAmount", value)) { _YesterdayClickCostAmount = value; OnPropertyChanged("YesterdayClickCostAmount"); } }
        }

        private Decimal _YesterdayCostAmount;
        /// <summary>昨日消耗金额</summary>
        [DisplayName("昨日消耗金额")]
        [Description("昨日消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(14, "YesterdayCostAmount", "昨日消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal YesterdayCostAmount
        {
            get { return _YesterdayCostAmount; }
            set { if (OnPropertyChanging("YesterdayCostAmount", value)) { _YesterdayCostAmount = value; OnPropertyChanged("YesterdayCostAmount"); } }
        }

        private Decimal _CumulativeCostAmount;
        /// <summary>累计消耗金额</summary>
        [DisplayName("累计消耗金额")]
        [Description("累计消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(15, "CumulativeCostAmount", "累计消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal CumulativeCostAmount
        {
            get { return _CumulativeCostAmount; }
            set { if (OnPropertyChanging("CumulativeCostAmount", value)) { _CumulativeCostAmount = value; OnPropertyChanged("CumulativeCostAmount"); } }
        }
        #endregion
        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Returns the boxed backing field for the fifteen known column names. The string
                // match is case-sensitive.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "CumulativeAudience": return _CumulativeAudience;
                    case "TodayShowNum": return _TodayShowNum;
                    case "TodayClickNum": return _TodayClickNum;
                    case "TodayShowCostAmount": return _TodayShowCostAmount;
                    case "TodayClickCostAmount": return _TodayClickCostAmount;
                    case "TodayCostAmount": return _TodayCostAmount;
                    case "YesterdayShowNum": return _YesterdayShowNum;
                    case "YesterdayClickNum": return _YesterdayClickNum;
                    case "YesterdayShowCostAmount": return _YesterdayShowCostAmount;
                    case "YesterdayClickCostAmount": return _YesterdayClickCostAmount;
                    case "YesterdayCostAmount": return _YesterdayCostAmount;
                    case "CumulativeCostAmount": return _CumulativeCostAmount;
                    // Any other name, including a known name in different casing, goes to the base
                    // indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Converts the incoming object and writes the field directly, so unlike the
                // properties it neither consults OnPropertyChanging nor raises OnPropertyChanged.
                switch (name)
                {
                    // Convert.ToInt64 turns null into 0. It throws FormatException for non-numeric
                    // text and OverflowException for values outside the Int64 range.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "CumulativeAudience": _CumulativeAudience = Convert.ToInt64(value); break;
                    case "TodayShowNum": _TodayShowNum = Convert.ToInt64(value); break;
                    case "TodayClickNum": _TodayClickNum = Convert.ToInt64(value); break;
                    // Convert.ToDecimal likewise turns null into 0 and accepts ints and doubles.
                    case "TodayShowCostAmount": _TodayShowCostAmount = Convert.ToDecimal(value); break;
                    case "TodayClickCostAmount": _TodayClickCostAmount = Convert.ToDecimal(value); break;
                    case "TodayCostAmount": _TodayCostAmount = Convert.ToDecimal(value); break;
                    case "YesterdayShowNum": _YesterdayShowNum = Convert.ToInt64(value); break;
                    case "YesterdayClickNum": _YesterdayClickNum = Convert.ToInt64(value); break;
                    case "YesterdayShowCostAmount": _YesterdayShowCostAmount = Convert.ToDecimal(value); break;
                    case "YesterdayClickCostAmount": _YesterdayClickCostAmount = Convert.ToDecimal(value); break;
                    case "YesterdayCostAmount": _YesterdayCostAmount = Convert.ToDecimal(value); break;
                    case "CumulativeCostAmount": _CumulativeCostAmount = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        #region 字段名
        /// <summary>取得数据趋势字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up by column name from the table metadata the first time _ is
            /// used. The strings must match the BindColumn names exactly, and FindByID and
            /// FindAllByAdvertisersID build their conditions from these.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");
            public static readonly Field ADOrderID = FindByName("ADOrderID");
            public static readonly Field CumulativeAudience = FindByName("CumulativeAudience");
            public static readonly Field TodayShowNum = FindByName("TodayShowNum");
            public static readonly Field TodayClickNum = FindByName("TodayClickNum");
            public static readonly Field TodayShowCostAmount = FindByName("TodayShowCostAmount");
            public static readonly Field TodayClickCostAmount = FindByName("TodayClickCostAmount");
            public static readonly Field TodayCostAmount = FindByName("TodayCostAmount");
            public static readonly Field YesterdayShowNum = FindByName("YesterdayShowNum");
            public static readonly Field YesterdayClickNum = FindByName("YesterdayClickNum");
            public static readonly Field YesterdayShowCostAmount = FindByName("YesterdayShowCostAmount");
            public static readonly Field YesterdayClickCostAmount = FindByName("YesterdayClickCostAmount");
            public static readonly Field YesterdayCostAmount = FindByName("YesterdayCostAmount");
            public static readonly Field CumulativeCostAmount = FindByName("CumulativeCostAmount");

            /// <summary>
            /// Resolves every name against Meta.Table, the same metadata that the BindColumn
            /// attributes describe.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
