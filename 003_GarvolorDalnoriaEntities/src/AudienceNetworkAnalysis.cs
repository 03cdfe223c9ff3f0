/*
 * Maps the AudienceNetworkAnalysis table to an XCode entity and turns totals from it into
 * chart-ready text. The table holds distribution counts per network manner, advertiser, order,
 * creative and broadcast date. Lookups by ID read XCode's entity cache while the table is small
 * and query the database once it passes 5000 rows. The chart methods build raw SQL and load the
 * aggregate rows through FindAll, so the computed columns land in entity properties, with the
 * grand total placed in ID. GetResult and GetResultPie turn each row's share into a percentage
 * array. GetData and GetDataPie wrap those arrays into series objects, and GetDetailData returns
 * the same aggregate rows as entities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Xml.Serialization;
using NewLife;
using NewLife.Log;
using NewLife.Reflection;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Data.SqlClient;
using System.Text;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>受众分析-网络分布-联网方式。</summary>
    [Serializable]
    [DataObject]
    [Description(@"受众分析-网络分布-联网方式")]
    [BindTable("AudienceNetworkAnalysis", Description = "受众分析-网络分布-联网方式", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindIndex("PK_AUDIENCENETWORKANALYSIS", true, "ID")]
    [BindIndex("IX_AudienceNetworkAnalysis_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_AudienceNetworkAnalysis_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AudienceNetworkAnalysis_AdvertisersID", false, "AdvertisersID")]
    public class AudienceNetworkAnalysis : BaseDalnoriaEntity<AudienceNetworkAnalysis>, IAudienceNetworkAnalysis
    {
        #region 对象操作

        /// <summary>
        /// Related creative cached after the first lazy load; NonSerialized here and XmlIgnore on
        /// the property keep it out of binary and XML serialization.
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        /// <summary>创意</summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            // Loads the creative at most once per entity; later reads return the cached value,
            // even when it is null.
            get
            {
                // A zero or negative ADCreativeID never triggers a lookup. The "ADCreative" key in
                // Dirtys records that a lookup was already tried, so a creative that is not found
                // (null) is not queried again.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    // Resolves through the ADCreative entity's own FindByID, so it uses that
                    // class's cache rules rather than this one's.
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    // Marks the lookup as done in Dirtys; the check above only tests whether the
                    // key exists, so the stored value does not matter.
                    Dirtys["ADCreative"] = true;
                }
                // Returns null when the ID is not positive or no creative was found.
                return _ADCreative;
            }
            // Assigning sets only the cached object; ADCreativeID stays unchanged, so the two can
            // disagree until the caller updates the ID.
            set
            {
                // Assigning null does not reset the Dirtys marker, so a later read will not load
                // the creative again.
                _ADCreative = value;
            }
        }

        /// <summary>
        /// Related advertiser cached after the first lazy load, kept out of serialization in the
        /// same way as the creative.
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            // Follows the same load-once pattern as ADCreative, keyed by "Advertisers" in Dirtys.
            get
            {
                // No lookup for an AdvertisersID of 0 or less, and none after one attempt has been
                // recorded.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    // Delegates to Advertisers.FindByID, which applies that entity's own caching.
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    // Records the attempt so that a missing advertiser (null) is not queried again
                    // on every read.
                    Dirtys["Advertisers"] = true;
                }
                // Returns null when nothing was found or no lookup was possible.
                return _Advertisers;
            }
            // Setting replaces only the cached object; AdvertisersID is not synchronised.
            set
            {
                // Stores the given object as is, with no check against AdvertisersID.
                _Advertisers = value;
            }
        }

        /// <summary>根据ID查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AudienceNetworkAnalysis FindByID(Int64 id)
        {
            // Above 5000 rows the query goes straight to the database; at or below that, the whole
            // table is served from XCode's entity cache. For example, with 4000 rows the lookup
            // below searches memory, and with 6000 rows it runs a SELECT.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据创意ID查找</summary>
        /// <param name="adcreativeid">创意ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceNetworkAnalysis> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // The same 5000-row threshold chooses between a database FindAll and a search of the
            // in-memory cache list.
            if (Meta.Count > 5000) return FindAll(_.ADCreativeID, adcreativeid);

            // Returns every cached row with the given creative ID; the result is an empty list
            // when none match.
            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceNetworkAnalysis> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Same cache-or-database choice as above, filtered by advertiser.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            // Returns every cached row with a matching advertiser ID.
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }

        #endregion

        #region 高级查询

        /// <summary>关键字查询。</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();

            // A null or empty key leaves the expression with no conditions.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            // Returned through WhereExpression's conversion to String; with no key the condition
            // text is empty.
            return exp;
        }

        /// <summary> 数据显示 </summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">创意ID </param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static StringBuilder GetX(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Builds a category list such as ['A','B'] from the distinct names; with no rows it
            // stays empty, not "[]".
            StringBuilder sb = new StringBuilder();
            // advertisersID is always part of the filter, even when it is 0; only the creative
            // filter is optional here.
            string sql = string.Format(@"select distinct NetworkMannerName from AudienceNetworkAnalysis where AdvertisersID={0} ", advertisersID);
            if (aDCreativeID != 0)
            {
                // A creative ID of 0 means all creatives of the advertiser.
                sql += string.Format(@" and ADCreativeID={0}", aDCreativeID);
            }
            // Both bounds are inclusive, and the DateTime values are inserted as quoted text in
            // their default string form.
            sql += string.Format(@" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);

            // FindAll with raw SQL maps only the selected NetworkMannerName column; the other
            // properties keep their defaults. There is no ORDER BY, so the order of the names is
            // not fixed.
            List<AudienceNetworkAnalysis> entitys = AudienceNetworkAnalysis.FindAll(sql).ToList();
            // With no rows the builder is returned empty, and callers can test for that.
            if (entitys.Count > 0)
            {
                // Opens the array literal only after rows are known to exist.
                sb.Append("[");
                foreach (AudienceNetworkAnalysis item in entitys)
                {
                    // Each name is wrapped in single quotes; a null name appends nothing and gives
                    // ''.
                    sb.Append("'");
                    sb.Append(item.NetworkMannerName);
                    // Every item ends with a comma; the final one is removed below.
                    sb.Append("',");
                }
                // Drops the last comma and closes the array, for example "['A','B'," becomes
                // "['A','B']".
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sb;
        }
        /// <summary> 数据处理（横向柱状图）</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">创意ID </param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static StringBuilder GetResult(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Returns a numeric array of percentages in descending order of count, matching the
            // bar chart layout.
            StringBuilder sb = new StringBuilder();
            // sum(sum(DistributNum)) over() computes the grand total over all groups and aliases
            // it as ID, so each mapped entity carries the group count in DistributNum and the
            // total in ID.
            string sql = string.Format(@"select distinct NetworkMannerName,isnull(sum(DistributNum),0) DistributNum,sum(sum(DistributNum)) over() as ID from AudienceNetworkAnalysis where AdvertisersID={0} ", advertisersID);
            if (aDCreativeID != 0)
            {
                // Restricts to one creative when a nonzero ID is given; 0 includes every creative.
                sql += string.Format(@" and ADCreativeID={0}", aDCreativeID);
            }
            // Grouping by name and sorting by the summed count (descending) fixes the order of the
            // percentages.
            sql += string.Format(@" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by NetworkMannerName order by DistributNum desc", dtBegin, dtEnd);

            // The aggregate rows are mapped onto entities only to carry the computed values; they
            // are not real table rows.
            List<AudienceNetworkAnalysis> entitys = AudienceNetworkAnalysis.FindAll(sql).ToList();
            // The array is opened before any rows are checked, so this method always returns at
            // least "[]".
            sb.Append("[");
            foreach (AudienceNetworkAnalysis item in entitys)
            {
                // Share of the total as a percentage rounded to one decimal: with DistributNum 30
                // and a total in ID of 120, 30/120*100 gives 25. Float division means a total of 0
                // produces NaN, which is appended as text.
                sb.Append(Math.Round((Convert.ToSingle(item.DistributNum) / Convert.ToSingle(item.ID) * 100), 1));
                sb.Append(",");
            }

            // Only removes the comma if it is the last character, which is true only when at least
            // one value was appended.
            if (sb.ToString().LastIndexOf(",") == sb.Length - 1)
            {
                // Turns "25,75," into "25,75" before the closing bracket.
                sb.Remove(sb.ToString().LastIndexOf(","), 1);
            }
            sb.Append("]");
            // The result is, for example, "[25,75]", or "[]" when no rows match.
            return sb;
        }
        /// <summary> 数据处理（横向柱状图）</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">创意ID </param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static StringBuilder GetData(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Wraps the GetResult array into one series object for the bar chart.
            StringBuilder sb = new StringBuilder();
            // GetResult always returns at least "[]", so this check never fails and the wrapper is
            // built even with no data.
            if (GetResult(advertisersID, aDCreativeID, dtBegin, dtEnd).ToString() != string.Empty)
            {
                sb.Append("[");
                // The series name is written as an array holding one empty string literal.
                sb.Append("{ name:");
                sb.Append("[''");
                sb.Append("]");
                sb.Append(",data:");
                // GetResult is called a second time here, so its query runs again.
                sb.Append(GetResult(advertisersID, aDCreativeID, dtBegin, dtEnd));
                sb.Append("},");
                // Removes the trailing comma after the object and closes the outer array, giving
                // for example "[{ name:[''],data:[25,75]}]".
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sb;
        }

            #region 饼状图

        /// <summary> 数据处理（饼状图）</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">创意ID </param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static StringBuilder GetResultPie(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Produces comma-separated ['name',percent] pairs with no outer brackets; with no rows
            // the result is empty.
            StringBuilder sb = new StringBuilder();
            string sql = @"select distinct NetworkMannerName,isnull(sum(DistributNum),0) DistributNum, ";
            // A nonzero advertiser ID filters to that advertiser; 0 switches to the subquery over
            // qualifying advertisers below.
            if (advertisersID != 0)
            {
                // The window total in ID covers only the rows that pass every filter, so the
                // percentages of one call add up to about 100.
                sql += string.Format(@"sum(sum(DistributNum)) over() as ID from AudienceNetworkAnalysis where 1=1 and AdvertisersID={0}", advertisersID);
            }
            else
            {
                // With no advertiser given, rows are limited to advertisers whose IsEffective is
                // 1, DeletionStateCode is 0 and Status is 2.
                sql += @"sum(sum(DistributNum)) over() as ID from AudienceNetworkAnalysis where 1=1 and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }

            if (aDCreativeID != 0)
            {
                // A given creative ID overrides the creative subquery filter.
                sql += string.Format(@" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                // With no creative given, only creatives whose IsEffective is 1, DeletionStateCode
                // is 0 and AuditStatus is 1 are counted.
                sql += @" and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }

            // Inclusive date range, grouped by name and sorted by count in descending order, so
            // slices come out largest first.
            sql += string.Format(@" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by NetworkMannerName order by DistributNum desc", dtBegin, dtEnd);

            // Each mapped row carries the group sum in DistributNum and the filtered grand total
            // in ID.
            List<AudienceNetworkAnalysis> entitys = AudienceNetworkAnalysis.FindAll(sql).ToList();
            // With no rows nothing is appended, and GetDataPie relies on that empty string.
            if (entitys.Count != 0)
            {
                foreach (AudienceNetworkAnalysis item in entitys)
                {
                    sb.Append("[");
                    // Name first, quoted, then the percentage, for example ['A',25].
                    sb.Append("'" + item.NetworkMannerName + "',");
                    // Same percentage formula as GetResult: group count divided by the total in
                    // ID, times 100, rounded to one decimal.
                    sb.Append(Math.Round((Convert.ToSingle(item.DistributNum) / Convert.ToSingle(item.ID)) * 100, 1));
                    sb.Append("]");
                    // A comma after every pair; the last one is removed below.
                    sb.Append(",");
                }
                // True only when at least one pair was appended.
                if (sb.ToString().LastIndexOf(",") == sb.Length - 1)
                {
                    // Leaves, for example, "['A',25],['B',75]".
                    sb.Remove(sb.ToString().LastIndexOf(","), 1);
                }
            }
            // Empty when no rows matched; otherwise the pairs without enclosing brackets.
            return sb;
        }

        /// <summary> 数据显示（饼状图）</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">创意ID </param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static StringBuilder GetDataPie(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Wraps the pie pairs into a single pie series, giving for example "[{type:
            // 'pie',data: [['A',25],['B',75]]}]".
            StringBuilder sb = new StringBuilder();
            // Here the empty check works, because GetResultPie returns an empty string when no
            // rows match, so the result stays empty too.
            if (GetResultPie(advertisersID, aDCreativeID, dtBegin, dtEnd).ToString() != string.Empty)
            {
                sb.Append("[{");
                sb.Append("type: 'pie'");
                sb.Append(",data: [");
                // GetResultPie is called again here, so the query runs twice per call.
                sb.Append(GetResultPie(advertisersID, aDCreativeID, dtBegin, dtEnd));
                sb.Append("]},");
                // Removes the trailing comma after the series object and closes the outer array.
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sb;
        }

        /// <summary> 数据显示（饼状图）</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">创意ID </param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static List<AudienceNetworkAnalysis> GetDetailData(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Returns the same aggregate rows as GetResultPie as entities, so the caller can read
            // the name, the group count and the total in ID.
            List<AudienceNetworkAnalysis> categories = new List<AudienceNetworkAnalysis>();
            // The column list is identical to GetResultPie's, so both methods compute the same
            // totals and order.
            string sql = @"select distinct NetworkMannerName,isnull(sum(DistributNum),0) DistributNum,";
            // A 0 advertiser ID selects all qualifying advertisers through the subquery.
            if (advertisersID != 0)
            {
                sql += string.Format(@"sum(sum(DistributNum)) over() as ID from AudienceNetworkAnalysis where 1=1 and AdvertisersID={0}", advertisersID);
            }
            else
            {
                sql += @"sum(sum(DistributNum)) over() as ID from AudienceNetworkAnalysis where 1=1 and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }

            // A 0 creative ID selects all qualifying creatives through the subquery.
            if (aDCreativeID != 0)
            {
                sql += string.Format(@" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                sql += @" and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            // The date bounds are inclusive, and the rows are sorted by count in descending order.
            sql += string.Format(@" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by NetworkMannerName order by DistributNum desc", dtBegin, dtEnd);


            // The initial empty list is replaced by the query result.
            categories = AudienceNetworkAnalysis.FindAll(sql).ToList();
            return categories;
        }

        #region 饼状图二级分类
        /// <summary> 数据处理（饼状图）</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDOrderID">广告订单ID</param>
        /// <param name="aDCreativeID">创意ID </param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static StringBuilder GetResultPie(int advertisersID, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Second-level pie data: both an advertiser ID and an order ID are required, and the
            // creative ID narrows the data further when present.
            StringBuilder sb = new StringBuilder();
            // Stays empty when the IDs needed for a query are missing.
            List<AudienceNetworkAnalysis> entitys = new List<AudienceNetworkAnalysis>();

            // Groups by both NetworkManner and NetworkMannerName, so two IDs that share a name
            // become separate slices.
            string sql = @"select NetworkManner,NetworkMannerName,sum(DistributNum) as DistributNum,";
            // All three IDs given: the slices and the total are limited to that creative within
            // the order.
            if (advertisersID != 0 && aDOrderID != 0 && aDCreativeID != 0)
            {
                // The total is a scalar subquery with the same filters and date range, aliased as
                // ID so that each row carries it.
                sql += string.Format(@"(select SUM(DistributNum) from AudienceNetworkAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} and AdBroadcastDate>='{3}' and AdBroadcastDate<='{4}')as ID ", advertisersID, aDOrderID, aDCreativeID, dtBegin, dtEnd);
                // The outer filter repeats the subquery's IDs so that the slices and the total
                // cover the same rows.
                sql += string.Format(@" from AudienceNetworkAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, aDOrderID, aDCreativeID);
                sql += string.Format(@" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by NetworkManner,NetworkMannerName order by DistributNum desc", dtBegin, dtEnd);

                // Each mapped row holds the slice count in DistributNum and the shared total in
                // ID.
                entitys = AudienceNetworkAnalysis.FindAll(sql).ToList();
            }
            else if (advertisersID != 0 && aDOrderID != 0)
            {

                // Advertiser and order given but creative 0: the total and the slices cover every
                // creative in the order.
                sql += string.Format(@"(select SUM(DistributNum) from AudienceNetworkAnalysis where AdvertisersID={0} and ADOrderID={1} and AdBroadcastDate>='{2}' and AdBroadcastDate<='{3}')as ID ", advertisersID, aDOrderID, dtBegin, dtEnd);
                sql += string.Format(@" from AudienceNetworkAnalysis where AdvertisersID={0} and ADOrderID={1} ", advertisersID, aDOrderID);
                sql += string.Format(@" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by NetworkManner,NetworkMannerName order by DistributNum desc", dtBegin, dtEnd);

                // Runs the order-level query.
                entitys = AudienceNetworkAnalysis.FindAll(sql).ToList();
            }
            else
            {
                // An advertiser ID or order ID of 0 returns no slices; there is no fallback to the
                // qualifying-advertiser subqueries used by the other overload.
                entitys = new List<AudienceNetworkAnalysis>();
            }

            // With no rows the method returns an empty string.
            if (entitys.Count != 0)
            {
                foreach (AudienceNetworkAnalysis item in entitys)
                {
                    sb.Append("[");
                    // Each slice is written as ['name', so a null name becomes ''.
                    sb.Append("'" + item.NetworkMannerName + "',");
                    // Percentage of the subquery total, rounded to one decimal: 45 out of 180
                    // gives 25.
                    sb.Append(Math.Round((Convert.ToSingle(item.DistributNum) / Convert.ToSingle(item.ID)) * 100, 1));
                    sb.Append("]");
                    sb.Append(",");
                }
                // Removes the trailing comma only when pairs were appended.
                if (sb.ToString().LastIndexOf(",") == sb.Length - 1)
                {
                    sb.Remove(sb.ToString().LastIndexOf(","), 1);
                }
            }
            // Returns pairs such as ['A',25],['B',75], with no outer brackets.
            return sb;
        }

        /// <summary> 数据显示（饼状图）</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="adOrderID">广告订单ID</param>
        /// <param name="aDCreativeID">创意ID </param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static StringBuilder GetDataPie(int advertisersID, int adOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Wraps the second-level pairs into a single pie series.
            StringBuilder sb = new StringBuilder();
            // The pairs are computed once and reused, so this overload runs the query only once.
            string dataPie = GetResultPie(advertisersID, adOrderID, aDCreativeID, dtBegin, dtEnd).ToString();
            // An empty string means no slices, and the method then returns an empty builder.
            if (dataPie != string.Empty)
            {
                sb.Append("[{");
                sb.Append("type: 'pie'");
                sb.Append(",data: [");
                sb.Append(dataPie);
                sb.Append("]},");
                // Removes the comma after the series object and closes the array.
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sb;
        }

        /// <summary> 数据显示（饼状图）</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDOrderID">广告订单ID</param>
        /// <param name="aDCreativeID">创意ID </param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static List<AudienceNetworkAnalysis> GetDetailData(int advertisersID, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Stays empty unless both the advertiser ID and the order ID are nonzero.
            List<AudienceNetworkAnalysis> categories = new List<AudienceNetworkAnalysis>();
            // Same columns and grouping as the five-argument GetResultPie, so the entities match
            // the pie slices one for one.
            string sql = @"select NetworkManner,NetworkMannerName,sum(DistributNum) as DistributNum,";
            // The creative-level branch applies when all three IDs are nonzero.
            if (advertisersID != 0 && aDOrderID != 0 && aDCreativeID != 0)
            {
                // The scalar subquery total becomes ID on every returned row.
                sql += string.Format(@"(select SUM(DistributNum) from AudienceNetworkAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} and AdBroadcastDate>='{3}' and AdBroadcastDate<='{4}')as ID ", advertisersID, aDOrderID, aDCreativeID, dtBegin, dtEnd);
                sql += string.Format(@" from AudienceNetworkAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, aDOrderID, aDCreativeID);
                sql += string.Format(@" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by NetworkManner,NetworkMannerName order by DistributNum desc", dtBegin, dtEnd);

                // Rows come back sorted by DistributNum in descending order.
                categories = AudienceNetworkAnalysis.FindAll(sql).ToList();
            }
            else if (advertisersID != 0 && aDOrderID != 0)
            {
                // Order-level total when no creative is given.
                sql += string.Format(@"(select SUM(DistributNum) from AudienceNetworkAnalysis where AdvertisersID={0} and ADOrderID={1} and AdBroadcastDate>='{2}' and AdBroadcastDate<='{3}')as ID ", advertisersID, aDOrderID, dtBegin, dtEnd);
                sql += string.Format(@" from AudienceNetworkAnalysis where AdvertisersID={0} and ADOrderID={1} ", advertisersID, aDOrderID);
                sql += string.Format(@" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by NetworkManner,NetworkMannerName order by DistributNum desc", dtBegin, dtEnd);

                // Runs the order-level query.
                categories = AudienceNetworkAnalysis.FindAll(sql).ToList();
            }
            else
            {
                // Missing IDs give an empty list rather than null.
                categories = new List<AudienceNetworkAnalysis>();
            }
            // Callers always receive a list, never null.
            return categories;
        }

        #endregion

        #endregion

        #endregion

        #region 属性

        /// <summary>
        /// Backing fields are read and written directly by the indexer below, which skips the
        /// change notifications.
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
            // OnPropertyChanging can reject the value; only when it returns true is the field set
            // and OnPropertyChanged raised. The other properties follow the same pattern.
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
            // Returns the stored advertiser ID with no lookup.
            get { return _AdvertisersID; }
            // Changing the ID does not clear the cached Advertisers object or its Dirtys marker.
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
            // Returns the stored order ID.
            get { return _ADOrderID; }
            // Uses the same changing-then-changed pattern as ID.
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        private Int64 _ADCreativeID;
        /// <summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            // Returns the stored creative ID.
            get { return _ADCreativeID; }
            // Changing the ID does not reset the lazily loaded ADCreative.
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        private DateTime _ADBroadcastDate;
        /// <summary>广告播出日期（按天统计）</summary>
        [DisplayName("广告播出日期按天统计")]
        [Description("广告播出日期（按天统计）")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "ADBroadcastDate", "广告播出日期（按天统计）", null, "datetime", 3, 0, false)]
        public virtual DateTime ADBroadcastDate
        {
            // Returns the stored broadcast date.
            get { return _ADBroadcastDate; }
            // The SQL in this file filters on this column by comparing it with quoted date text.
            set { if (OnPropertyChanging("ADBroadcastDate", value)) { _ADBroadcastDate = value; OnPropertyChanged("ADBroadcastDate"); } }
        }

        private Int64 _NetworkManner;
        /// <summary>联网方式ID</summary>
        [DisplayName("联网方式ID")]
        [Description("联网方式ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(6, "NetworkManner", "联网方式ID", null, "bigint", 19, 0, false)]
        public virtual Int64 NetworkManner
        {
            // Returns the stored network manner ID.
            get { return _NetworkManner; }
            // Only the second-level queries select and group by this column; the others leave it
            // at 0.
            set { if (OnPropertyChanging("NetworkManner", value)) { _NetworkManner = value; OnPropertyChanged("NetworkManner"); } }
        }

        private String _NetworkMannerName;
        /// <summary>联网方式名称</summary>
        [DisplayName("联网方式名称")]
        [Description("联网方式名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(7, "NetworkMannerName", "联网方式名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String NetworkMannerName
        {
            // Returns the stored name, which may be null.
            get { return _NetworkMannerName; }
            // This name is embedded in single quotes in the chart output.
            set { if (OnPropertyChanging("NetworkMannerName", value)) { _NetworkMannerName = value; OnPropertyChanged("NetworkMannerName"); } }
        }

        private Int64 _DistributNum;
        /// <summary>分布数量</summary>
        [DisplayName("分布数量")]
        [Description("分布数量")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(8, "DistributNum", "分布数量", null, "bigint", 19, 0, false)]
        public virtual Int64 DistributNum
        {
            // Returns the stored count, which in the aggregate queries holds the group sum
            // instead.
            get { return _DistributNum; }
            // Uses the same changing-then-changed pattern as the other properties.
            set { if (OnPropertyChanging("DistributNum", value)) { _DistributNum = value; OnPropertyChanged("DistributNum"); } }
        }

        #endregion

        #region 获取/设置 字段值

        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Lets the framework read fields by name without reflection; unknown names go to the
            // base class.
            get
            {
                // Case-sensitive match on the exact property names.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "ADBroadcastDate": return _ADBroadcastDate;
                    case "NetworkManner": return _NetworkManner;
                    case "NetworkMannerName": return _NetworkMannerName;
                    case "DistributNum": return _DistributNum;
                    // Names not declared here, such as extra columns from a query, are handled by
                    // the base indexer.
                    default: return base[name];
                }
            }
            // Writes convert the incoming object to the field's type and bypass OnPropertyChanging
            // and OnPropertyChanged.
            set
            {
                // Uses the same exact names as the getter.
                switch (name)
                {
                    // Convert.ToInt64 turns null into 0 and throws when the value cannot be
                    // converted.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
                    case "ADBroadcastDate": _ADBroadcastDate = Convert.ToDateTime(value); break;
                    case "NetworkManner": _NetworkManner = Convert.ToInt64(value); break;
                    // Convert.ToString returns an empty string for null, so a null column becomes
                    // "".
                    case "NetworkMannerName": _NetworkMannerName = Convert.ToString(value); break;
                    case "DistributNum": _DistributNum = Convert.ToInt64(value); break;
                    // Unknown names are passed on to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            /// <summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            /// <summary>广告播出日期（按天统计）</summary>
            public static readonly Field ADBroadcastDate = FindByName("ADBroadcastDate");

            /// <summary>联网方式ID</summary>
            public static readonly Field NetworkManner = FindByName("NetworkManner");

            /// <summary>联网方式名称</summary>
            public static readonly Field NetworkMannerName = FindByName("NetworkMannerName");

            /// <summary>分布数量</summary>
            public static readonly Field DistributNum = FindByName("DistributNum");

            /// <summary>
            /// Resolves each Field from the entity's table metadata by column name; the static
            /// Field instances above are filled once, when the class is initialized.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        #endregion
    }
}
