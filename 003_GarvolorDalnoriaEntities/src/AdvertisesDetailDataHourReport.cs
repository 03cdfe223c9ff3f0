/*
 * Maps one hourly row of the AdvertisesDetailDataHourReport SQL Server table (connection MASPBiz)
 * to an XCode entity, with a property per column, a name-keyed indexer and static Field handles in
 * the nested class _. Valid rounds changed cost fields before saving. The navigation properties
 * load the related creative, order and advertiser by ID once per instance. The FindBy methods
 * choose between the in-memory entity cache and a database query based on Meta.Count.
 * GetDetailData builds one SQL statement that sums show, click, audience and cost figures over a
 * date range, either as a single total or grouped by date and report hour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告主详细数据小时报表</summary>
    [Serializable]
    [DataObject]
    [Description("广告主详细数据小时报表")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindIndex("PK_ADVERTISESDETAILDATAHOURREP", true, "ID")]
    [BindIndex("IX_AdvertisesDetailDataHourReport_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_AdvertisesDetailDataHourReport_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AdvertisesDetailDataHourReport_AdvertisersID", false, "AdvertisersID")]
    [BindTable("AdvertisesDetailDataHourReport", Description = "广告主详细数据小时报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AdvertisesDetailDataHourReport : BaseDalnoriaEntity<AdvertisesDetailDataHourReport>, IAdvertisesDetailDataHourReport
    {
        #region 验证
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first. Rounding happens afterwards, so it is applied to
            // whatever value is left once the base checks are done.
            base.Valid(isNew);

            // Only fields marked dirty are rounded, so values that were loaded and not changed
            // stay exactly as they were read. Math.Round with six digits uses the default to-even
            // midpoint rule, so 1.23456789 becomes 1.234568. The BindColumn attributes declare
            // scale 4 for ShowCost and ClickCost and scale 2 for CostAmount.
            if (Dirtys[_.ShowCost]) ShowCost = Math.Round(ShowCost, 6);
            if (Dirtys[_.ClickCost]) ClickCost = Math.Round(ClickCost, 6);
            if (Dirtys[_.CostAmount]) CostAmount = Math.Round(CostAmount, 6);
        }
        #endregion
        #region 扩展属性
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // Loads the creative at most once per instance. The "ADCreative" key in Dirtys
                // records that the lookup was tried, so a missing creative, where FindByID returns
                // null, is not queried again on every read. An ADCreativeID of zero or less skips
                // the lookup and returns null.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // The setter only replaces the cached object. It neither changes ADCreativeID nor sets
            // the Dirtys key, so assigning null lets the next get try the lookup again.
            set { _ADCreative = value; }
        }

        /// <summary>
        /// NonSerialized keeps the loaded creative out of binary serialization. XmlIgnore on the
        /// property keeps it out of XML, so only the ID column travels with the entity.
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        [XmlIgnore]
        public ADOrder ADOrder
        {
            get
            {
                // Uses the same once-only pattern as ADCreative, keyed by "ADOrder" in Dirtys. An
                // ADOrderID of zero or less yields null without a query.
                if (_ADOrder == null && ADOrderID > 0 && !Dirtys.ContainsKey("ADOrder"))
                {
                    _ADOrder = ADOrder.FindByID(ADOrderID);
                    Dirtys["ADOrder"] = true;
                }
                return _ADOrder;
            }
            // Replaces only the cached order. ADOrderID and the Dirtys marker are left unchanged.
            set { _ADOrder = value; }
        }

        [NonSerialized]
        private ADOrder _ADOrder;
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Uses the same once-only pattern, keyed by "Advertisers". It depends on
                // AdvertisersID being greater than zero.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // Replaces only the cached advertiser object. AdvertisersID is not updated to match.
            set { _Advertisers = value; }
        }

        [NonSerialized]
        private Advertisers _Advertisers;
        #endregion
        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AdvertisesDetailDataHourReport FindByID(Int64 id)
        {
            // When Meta.Count is 1000 or more, the lookup goes straight to the database through
            // Find. Below that, it searches the in-memory entity cache. For example, a count of
            // 999 uses the cache and 1000 queries the table.
            if (Meta.Count >= 1000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id); // 实体缓存
        }

        /// <summary>根据广告创意ID查找</summary>
        /// <param name="adcreativeid">广告创意ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AdvertisesDetailDataHourReport> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Uses the same threshold of 1000 as FindByID. At or above it, FindAll issues a
            // database query on ADCreativeID; below it, the cached entity list is filtered.
            if (Meta.Count >= 1000) return FindAll(_.ADCreativeID, adcreativeid);

            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid); // 实体缓存
        }

        /// <summary>根据广告订单ID查找</summary>
        /// <param name="adorderid">广告订单ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AdvertisesDetailDataHourReport> FindAllByADOrderID(Int64 adorderid)
        {
            // Same threshold rule, applied to ADOrderID.
            if (Meta.Count >= 1000) return FindAll(_.ADOrderID, adorderid);

            return Meta.Cache.Entities.FindAll(_.ADOrderID, adorderid); // 实体缓存
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AdvertisesDetailDataHourReport> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Same threshold rule, applied to AdvertisersID.
            if (Meta.Count >= 1000) return FindAll(_.AdvertisersID, advertisersid);

            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid); // 实体缓存
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 根据关键字查询
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Starts an empty WhereExpression. A null or empty key adds nothing, so the result
            // places no restriction on rows.
            var exp = new WhereExpression();

            // Adding the key conditions is left to SearchWhereByKeys, which writes into the
            // expression's builder.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion

        /// <summary>
        /// 查询广告投放详细报表数据的汇总（展示数、点击数、独立受众数、消耗金额）
        /// </summary>
        /// <param name="type">查询类型 1按日期和统计时段分组，其它返回汇总</param>
        /// <param name="advertisersID">广告主ID，0表示不限</param>
        /// <param name="aDOrderID">广告订单ID，0表示不限</param>
        /// <param name="aDCreativeID">广告创意ID，0表示不限</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        /// <returns></returns>
        public static List<AdvertisesDetailDataHourReport> GetDetailData(int type, int advertisersID, int aDOrderID, int aDCreativeID,
             DateTime dtBegin, DateTime dtEnd)
        {
            List<AdvertisesDetailDataHourReport> list = new List<AdvertisesDetailDataHourReport>();
            // The statement is assembled by appending string pieces. The order of the appends
            // matters: the select list, then FROM/WHERE, then the filters, and only at the end
            // GROUP BY.
            string sql = "select ";
            if (type == 1)
            {
                // For type 1 only, the date and report-hour columns are put at the front of the
                // select list so they can be grouped on later. Any other type value produces a
                // single aggregate row over all matching rows.
                sql += " AdBroadcastDate,AdReportTime,";
            }
            // ISNULL around each SUM turns an empty match into 0 instead of NULL. A range with no
            // rows therefore still returns one row of zeros when type is not 1. The columns are
            // aliased to the property names, so the sums fill ShowNum, ClickNum,
            // IndependentAudienceNum and CostAmount on the returned entities, while RequestNum,
            // ShowCost and ClickCost stay at their defaults.
            sql += "ISNULL(SUM(ShowNum),0) as ShowNum,";
            sql += "ISNULL(SUM(ClickNum),0) as ClickNum,";
            sql += "ISNULL(SUM(IndependentAudienceNum),0) as IndependentAudienceNum,";
            sql += "ISNULL(SUM(CostAmount),0) as CostAmount ";
            // "where 1=1" lets every optional filter below start with " and", whichever of them
            // are present.
            sql += " from AdvertisesDetailDataHourReport where 1=1 ";
            // An ID of 0 means "no filter" for each of the three IDs. Nonzero values, including
            // negative ones, are written into the clause. For example, advertisersID 5 with the
            // other two IDs at 0 appends only " and AdvertisersID=5 ".
            if (advertisersID != 0)
            {
                sql += string.Format(" and AdvertisersID={0} ", advertisersID);
            }
            if (aDOrderID != 0)
            {
                sql += string.Format(" and ADOrderID={0}", aDOrderID);
            }
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            // Both bounds are inclusive, and the dates are written as text using DateTime's
            // default string formatting. A row dated exactly dtEnd is included.
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' ", dtBegin, dtEnd);
            if (type == 1)
            {
                // Grouping is by both AdBroadcastDate and AdReportTime, giving one row per date
                // and hour slot. Ordering is only by date, newest first, so the statement does not
                // fix the order of hour slots within a day.
                sql += " group by AdBroadcastDate,AdReportTime order by AdBroadcastDate desc";
            }
            // FindAll runs the assembled statement and the result is copied into a List. The empty
            // list created above is replaced.
            list = FindAll(sql).ToList();
            return list;
        }

        #region 属性
        /// <summary>
        /// This is the backing field for the bigint identity primary key
        /// (PK_ADVERTISESDETAILDATAHOURREP). FindByID matches against it.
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
            // Every setter follows the same pattern. OnPropertyChanging decides whether the change
            // is accepted, the field is written only if it returns true, and then
            // OnPropertyChanged is raised. Assigning through the property, rather than the field,
            // is what lets Valid see the column in Dirtys.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// This is a foreign key to Advertisers.ID. It is indexed by
        /// IX_AdvertisesDetailDataHourReport_AdvertisersID and read by the Advertisers navigation
        /// property.
        /// </summary>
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

        /// <summary>
        /// This is a foreign key to ADOrder.ID, indexed for FindAllByADOrderID.
        /// </summary>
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
        /// This is a foreign key to ADCreative.ID, indexed for FindAllByADCreativeID.
        /// </summary>
        private Int64 _ADCreativeID;
        /// <summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        /// <summary>
        /// This is the report date that GetDetailData filters on and, for type 1, groups and sorts
        /// by.
        /// </summary>
        private DateTime _AdBroadcastDate;
        /// <summary>广告播出日期（按天统计）</summary>
        [DisplayName("广告播出日期按天统计")]
        [Description("广告播出日期（按天统计）")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "AdBroadcastDate", "广告播出日期（按天统计）", null, "datetime", 3, 0, false)]
        public virtual DateTime AdBroadcastDate
        {
            get { return _AdBroadcastDate; }
            set { if (OnPropertyChanging("AdBroadcastDate", value)) { _AdBroadcastDate = value; OnPropertyChanged("AdBroadcastDate"); } }
        }

        /// <summary>
        /// This is a text label of up to 15 characters for the hour slot. Type 1 of GetDetailData
        /// groups on it next to the date.
        /// </summary>
        private String _AdReportTime;
        /// <summary>统计时段（00:00-00:59）</summary>
        [DisplayName("统计时段00:00-00:59")]
        [Description("统计时段（00:00-00:59）")]
        [DataObjectField(false, false, false, 15)]
        [BindColumn(6, "AdReportTime", "统计时段（00:00-00:59）", null, "nvarchar(15)", 0, 0, true)]
        public virtual String AdReportTime
        {
            get { return _AdReportTime; }
            set { if (OnPropertyChanging("AdReportTime", value)) { _AdReportTime = value; OnPropertyChanged("AdReportTime"); } }
        }

        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(7, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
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
        [BindColumn(8, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ShowNum
        {
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }

        /// <summary>
        /// Valid rounds this value to six decimal places when it has changed.
        /// </summary>
        private Decimal _ShowCost;
        /// <summary>展示成本</summary>
        [DisplayName("展示成本")]
        [Description("展示成本")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(9, "ShowCost", "展示成本", "0", "decimal", 18, 4, false)]
        public virtual Decimal ShowCost
        {
            get { return _ShowCost; }
            set { if (OnPropertyChanging("ShowCost", value)) { _ShowCost = value; OnPropertyChanged("ShowCost"); } }
        }

        private Int64 _ClickNum;
        /// <summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        /// <summary>
        /// Valid rounds this value to six decimal places when it has changed.
        /// </summary>
        private Decimal _ClickCost;
        /// <summary>点击成本</summary>
        [DisplayName("点击成本")]
        [Description("点击成本")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(11, "ClickCost", "点击成本", "0", "decimal", 18, 4, false)]
        public virtual Decimal ClickCost
        {
            get { return _ClickCost; }
            set { if (OnPropertyChanging("ClickCost", value)) { _ClickCost = value; OnPropertyChanged("ClickCost"); } }
        }

        private Int64 _IndependentAudienceNum;
        /// <summary>独立受众数</summary>
        [DisplayName("独立受众数")]
        [Description("独立受众数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(12, "IndependentAudienceNum", "独立受众数", "0", "bigint", 19, 0, false)]
        public virtual Int64 IndependentAudienceNum
        {
            get { return _IndependentAudienceNum; }
            set { if (OnPropertyChanging("IndependentAudienceNum", value)) { _IndependentAudienceNum = value; OnPropertyChanged("IndependentAudienceNum"); } }
        }

        /// <summary>
        /// This is summed by GetDetailData and rounded to six places by Valid when changed. Its
        /// column is declared with scale 2.
        /// </summary>
        private Decimal _CostAmount;
        /// <summary>消耗金额</summary>
        [DisplayName("消耗金额")]
        [Description("消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(13, "CostAmount", "消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal CostAmount
        {
            get { return _CostAmount; }
            set { if (OnPropertyChanging("CostAmount", value)) { _CostAmount = value; OnPropertyChanged("CostAmount"); } }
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
                // Maps a column name to its backing field. Names not listed here fall through to
                // the base indexer. Reading through the indexer returns the raw field value, so it
                // does not trigger the navigation lookups.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "AdBroadcastDate": return _AdBroadcastDate;
                    case "AdReportTime": return _AdReportTime;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ShowCost": return _ShowCost;
                    case "ClickNum": return _ClickNum;
                    case "ClickCost": return _ClickCost;
                    case "IndependentAudienceNum": return _IndependentAudienceNum;
                    case "CostAmount": return _CostAmount;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields through Convert, with no
                // OnPropertyChanging/OnPropertyChanged calls. A null value becomes 0 for the Int64
                // fields, and text that cannot be converted throws.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "AdBroadcastDate": _AdBroadcastDate = Convert.ToDateTime(value); break;
                    case "AdReportTime": _AdReportTime = Convert.ToString(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ShowCost": _ShowCost = Convert.ToDecimal(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    case "ClickCost": _ClickCost = Convert.ToDecimal(value); break;
                    case "IndependentAudienceNum": _IndependentAudienceNum = Convert.ToInt64(value); break;
                    case "CostAmount": _CostAmount = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region  映射类
        /// <summary>
        /// Holds one Field handle per column, looked up by name in Meta.Table. The handles are used
        /// as keys, such as Dirtys[_.ShowCost], and as query fields in the Find methods.
        /// </summary>
        public class _
        {
            /// <summary>
            /// Each static field below is set by this lookup when class _ is first used. A name
            /// with no matching column would leave that handle as whatever FindByName returns for
            /// it.
            /// </summary>
            static Field FindByName(string name) { return Meta.Table.FindByName(name); }
            /// <summary>主键ID(自增列)</summary>
            public readonly static Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public readonly static Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>广告订单ID</summary>
            public readonly static Field ADOrderID = FindByName("ADOrderID");

            /// <summary>创意ID</summary>
            public readonly static Field ADCreativeID = FindByName("ADCreativeID");

            /// <summary>广告播出日期（按天统计）</summary>
            public readonly static Field AdBroadcastDate = FindByName("AdBroadcastDate");

            /// <summary>统计时段（00:00-00:59）</summary>
            public readonly static Field AdReportTime = FindByName("AdReportTime");

            /// <summary>请求数</summary>
            public readonly static Field RequestNum = FindByName("RequestNum");

            /// <summary>展示数</summary>
            public readonly static Field ShowNum = FindByName("ShowNum");

            /// <summary>展示成本</summary>
            public readonly static Field ShowCost = FindByName("ShowCost");

            /// <summary>点击数</summary>
            public readonly static Field ClickNum = FindByName("ClickNum");

            /// <summary>点击成本</summary>
            public readonly static Field ClickCost = FindByName("ClickCost");

            /// <summary>独立受众数</summary>
            public readonly static Field IndependentAudienceNum = FindByName("IndependentAudienceNum");

            /// <summary>消耗金额</summary>
            public readonly static Field CostAmount = FindByName("CostAmount");
        }
        #endregion
    }
}
