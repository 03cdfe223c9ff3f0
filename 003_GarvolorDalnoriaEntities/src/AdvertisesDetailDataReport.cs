/*
 * Maps rows of the AdvertisesDetailDataReport table onto an XCode entity and builds report data
 * from them for charts and tables. Each row carries advertiser, order and creative IDs, a
 * broadcast day, and counts and costs. Lookups by key read the entity cache while the table holds
 * at most 5000 rows, and query the database above that. The chart methods work in sets: GetX
 * returns the distinct broadcast dates as an array of labels, and GetResult runs one summed query
 * per date and appends the chosen metric. GetData wraps GetResult output into series objects
 * written as JavaScript literal text, and GetDetailData returns summed rows either per day or as
 * one total.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using Garvolor.Dalnoria.Entities;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Dalnoria.ASS.Common;
using Garvolor.Framework.Common;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告主详细数据报表
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("广告主详细数据报表")]
    [BindIndex("PK_ADVERTISESDETAILDATAREPORT", true, "ID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindIndex("IX_AdvertisesDetailDataReport_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_AdvertisesDetailDataReport_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AdvertisesDetailDataReport_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("AdvertisesDetailDataReport", Description = "广告主详细数据报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AdvertisesDetailDataReport : BaseDalnoriaEntity<AdvertisesDetailDataReport>, IAdvertisesDetailDataReport
    {
        #region 对象操作

        /// <summary>
        /// Holds the related creative once it is loaded. [NonSerialized] and [XmlIgnore] keep it
        /// out of binary and XML serialization, so only ADCreativeID travels with the entity.
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        /// <summary>创意（该对象通过ADCreativeID字段关联到ADCreative表的ID字段）</summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // Loads at most once per entity. The "ADCreative" key in Dirtys records that a
                // lookup was made, so a FindByID that returned null is not repeated on the next
                // read. A zero or negative ADCreativeID skips the lookup and yields null.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // Assigning sets only the cached object and leaves ADCreativeID and the Dirtys mark
            // alone. A null assigned after a load therefore makes later reads return null rather
            // than reload.
            set { _ADCreative = value; }
        }

        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主（该对象通过AdvertisersID字段关联到Advertisers表的ID字段）</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Same once-only load as ADCreative, recorded under "Advertisers" in Dirtys and
                // skipped when AdvertisersID is not positive.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            set { _Advertisers = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID(自增列)查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AdvertisesDetailDataReport FindByID(Int64 id)
        {
            // Chooses the source by table size. At 5000 rows or fewer the match is searched in the
            // in-memory entity cache; from 5001 rows on, Find queries the database. For example, a
            // table of 4800 rows is served from the cache, and one of 6200 rows by a query.
            if (Meta.Count > 5000)
                return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据创意ID查找</summary>
        /// <param name="adcreativeid">创意ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AdvertisesDetailDataReport> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Same 5000-row threshold as FindByID. Below it the cached table is filtered in
            // memory; above it FindAll issues a query on ADCreativeID.
            if (Meta.Count > 5000)
                return FindAll(_.ADCreativeID, adcreativeid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AdvertisesDetailDataReport> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Same threshold rule as the lookups above, filtering on AdvertisersID.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }


        /// <summary>
        /// Builds a condition from a search key. A null or empty key leaves the WhereExpression
        /// empty; otherwise SearchWhereByKeys adds conditions to its builder. The expression is
        /// returned through its conversion to String.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression where = new WhereExpression();
            // 以下仅为按照关键字实现的参考代码
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);
            return where;
        }
        /// <summary>
        /// 取X轴数据（统计时间）
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="counts"></param>
        /// <returns></returns>
        public static System.Text.StringBuilder GetX(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd, ref int counts)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The query returns one row per distinct AdBroadcastDate, so each loaded entity
            // carries only that column. The leading "where 1=1" lets every later filter be
            // appended with a leading "and".
            string sql = "select distinct AdBroadcastDate from AdvertisesDetailDataReport where 1=1 ";
            // A zero advertiser ID still filters: it widens to advertisers with IsEffective=1,
            // DeletionStateCode=0 and Status=2. A nonzero ID matches that advertiser whatever its
            // flags.
            if (advertisersID != 0)
            {
                sql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                sql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            // Creatives follow the same rule. Zero restricts to ADCreative rows with
            // IsEffective=1, DeletionStateCode=0 and AuditStatus=1.
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                sql += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            // Both bounds are inclusive. They are written into the SQL text with the default
            // DateTime formatting of the current culture, so the database must be able to read
            // that text as a date.
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            List<AdvertisesDetailDataReport> list = AdvertisesDetailDataReport.FindAll(sql).ToList();
            // With no dates the builder stays empty, so the caller gets an empty string rather
            // than "[]", while counts is still set to 0.
            if (list.Count > 0)
            {
                sb.Append("[");
                foreach (AdvertisesDetailDataReport adv in list)
                {
                    sb.Append("'");
                    // Labels use yyyy/MM/dd with the invariant culture, so the separators are
                    // slashes whatever the server culture. The query has no ORDER BY, so labels
                    // come in whatever order the database returns.
                    sb.Append(adv.AdBroadcastDate.ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo));
                    sb.Append("',");
                }
                // Every label ends with "',", so the last comma found is the trailing one.
                // Removing it and appending "]" turns "['a','b'," into "['a','b']".
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            // counts reports the number of distinct dates, which equals the number of labels in
            // the returned array.
            counts = list.Count;
            return sb;
        }
        /// <summary>
        /// 取页面显示的数据
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="type"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="Total"></param>
        /// <returns></returns>
        public static StringBuilder GetResult(int advertisersID, string type, int aDCreativeID, DateTime dtBegin, DateTime dtEnd, ref decimal Total)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Runs the same distinct-date query as GetX with the same filters, so each value
            // appended below belongs to a date that GetX labels. Neither query has an ORDER BY, so
            // positions line up only while the database returns the dates in the same order.
            string sql = "select distinct AdBroadcastDate from AdvertisesDetailDataReport where 1=1 ";
            if (advertisersID != 0)
            {
                sql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                sql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                sql += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            List<AdvertisesDetailDataReport> list1 = AdvertisesDetailDataReport.FindAll(sql).ToList();
            // Unlike GetX, the bracket is written up front, so an empty date list yields "[]"
            // rather than an empty string.
            sb.Append("[");
            foreach (AdvertisesDetailDataReport adv1 in list1)
            {
                // One aggregate query per date, with the same advertiser and creative filters;
                // ISNULL turns a sum over no rows into 0. For N dates the method issues N+1
                // queries in all.
                string sql1 = "select isnull(sum(ShowNum),0) ShowNum,isnull(sum(ClickNum),0) ClickNum,isnull(sum(ShowCost),0) ShowCost,isnull(sum(ClickCost),0) ClickCost from AdvertisesDetailDataReport where 1=1 ";
                if (advertisersID != 0)
                {
                    sql1 += string.Format(" and AdvertisersID={0}", advertisersID);
                }
                else
                {
                    sql1 += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
                }
                if (aDCreativeID != 0)
                {
                    sql1 += string.Format(" and ADCreativeID={0}", aDCreativeID);
                }
                else
                {
                    sql1 += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
                }
                // Matches the day exactly by writing the loaded _AdBroadcastDate back into the SQL
                // text with current-culture formatting.
                sql1 += string.Format(" and AdBroadcastDate='{0}'", adv1._AdBroadcastDate);
                // A SUM query without GROUP BY returns exactly one row, so element 0 always
                // exists.
                AdvertisesDetailDataReport adv = AdvertisesDetailDataReport.FindAll(sql1).ToList()[0];
                // type picks the metric by exact, case-sensitive name. Total is added to and never
                // reset, so the caller's starting value carries over. For example, ShowNum sums of
                // 120 and 80 on two dates, with Total starting at 0, give "[120,80]" and a Total
                // of 200. A type matching none of the four names appends only commas, so two dates
                // give "[,]".
                if (type == "ShowNum")
                {
                    sb.Append(adv.ShowNum);
                    Total = Total + SafeCast.SafeCastInt(adv.ShowNum);
                }
                if (type == "ClickNum")
                {
                    sb.Append(adv.ClickNum);
                    Total = Total + SafeCast.SafeCastInt(adv.ClickNum);
                }
                if (type == "ShowCost")
                {
                    sb.Append(adv.ShowCost);
                    Total = Total + adv.ShowCost;
                }
                if (type == "ClickCost")
                {
                    sb.Append(adv.ClickCost);
                    Total = Total + adv.ClickCost;
                }
                sb.Append(",");
            }
            // Drops the trailing comma only when the text ends with one. For an empty date list
            // the text is "[": LastIndexOf(",") is -1, not 0, so nothing is removed and the result
            // is "[]".
            if (sb.ToString().LastIndexOf(",") == sb.Length - 1)
            {
                sb.Remove(sb.ToString().LastIndexOf(","), 1);
            }
            sb.Append("]");
            return sb;
        }
        /// <summary>
        /// 取Y轴数据
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="type"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static StringBuilder GetY(int advertisersID, string type, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Filters on the given advertiser ID even when it is 0, with no fallback to effective
            // advertisers. It returns one value per stored row rather than a sum per day, so
            // several creatives on one day give several values.
            string sql = string.Format("select * from AdvertisesDetailDataReport where AdvertisersID={0} ", advertisersID);
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            List<AdvertisesDetailDataReport> list = AdvertisesDetailDataReport.FindAll(sql).ToList();
            // As in GetX, no matching rows give an empty string, and the same trailing-comma trim
            // closes the array.
            if (list.Count > 0)
            {
                sb.Append("[");
                foreach (AdvertisesDetailDataReport adv in list)
                {
                    if (type == "ShowNum")
                    {
                        sb.Append(adv.ShowNum);
                    }
                    if (type == "ClickNum")
                    {
                        sb.Append(adv.ClickNum);
                    }
                    if (type == "ShowCost")
                    {
                        sb.Append(adv.ShowCost);
                    }
                    if (type == "ClickCost")
                    {
                        sb.Append(adv.ClickCost);
                    }
                    sb.Append(",");
                }
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sb;
        }
        /// <summary>
        /// 取前台js所需曲线数据
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="type"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="Total"></param>
        /// <returns></returns>
        public static System.Text.StringBuilder GetData(int advertisersID, string type, int aDCreativeID, DateTime dtBegin, DateTime dtEnd, ref decimal Total)
        {
            StringBuilder sblist = new StringBuilder();
            // Total is passed through by reference and collects the sum GetResult computes.
            // GetResult always returns at least "[]", so the check below always passes, and an
            // empty range still yields a series with data:[].
            string t = GetResult(advertisersID, type, aDCreativeID, dtBegin, dtEnd, ref Total).ToString();
            if (t != string.Empty)
            {
                sblist.Append("[");
                sblist.Append("{ name:");
                sblist.Append("['']");
                sblist.Append(",data:");
                sblist.Append(t);
                sblist.Append("},");
                // The last comma is the one after "}", so the result is a one-element array such
                // as "[{ name:[''],data:[120,80]}]". The series name is left as an array holding
                // an empty string.
                sblist.Remove(sblist.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sblist;
        }

        /// <summary>
        /// 得到日报表明细数据
        /// </summary>
        /// <param name="type">1--取按日期明细</param>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static List<AdvertisesDetailDataReport> GetDetailData(int type, int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            List<AdvertisesDetailDataReport> list = new List<AdvertisesDetailDataReport>();
            string strSql = "select ";
            // type 1 selects the date and groups by it, giving one summed row per day. Any other
            // type omits both and gives a single row totalling the whole range.
            if (type == 1)
            {
                strSql += " AdBroadcastDate,";
            }
            // Only these four sums, plus the date for type 1, are selected, each aliased to its
            // property name so the loaded entities carry them. ShowCost, ClickCost and RequestNum
            // are not summed here.
            strSql += "ISNULL(SUM(ShowNum),0) as ShowNum,";
            strSql += "ISNULL(SUM(ClickNum),0) as ClickNum,";
            strSql += "ISNULL(SUM(IndependentAudienceNum),0) as IndependentAudienceNum,";
            strSql += "ISNULL(SUM(CostAmount),0) as CostAmount ";
            strSql += " from AdvertisesDetailDataReport where 1=1 ";
            // Here a zero ID drops the filter entirely and covers every advertiser or creative.
            // This differs from the effective-only subqueries that GetX and GetResult use.
            if (advertisersID != 0)
            {
                strSql += String.Format(" and AdvertisersID={0} ", advertisersID);
            }
            if (aDCreativeID != 0)
            {
                strSql += String.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            strSql += String.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' ", dtBegin, dtEnd);
            // The grouping has no ORDER BY, so per-day rows come back in database order. Example:
            // ShowNum 10 and 5 on one day and 7 on another give two entities with 15 and 7 for
            // type 1, or one entity with 22 otherwise.
            if (type == 1)
            {
                strSql += " group by AdBroadcastDate ";
            }
            list = AdvertisesDetailDataReport.FindAll(strSql).ToList();
            return list;
        }
        /// <summary>
        /// 取X轴数据（统计时间）
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="counts"></param>
        /// <returns></returns>
        public static System.Text.StringBuilder GetX(int advertisersID, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd, ref int counts)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string sql = "select distinct AdBroadcastDate from AdvertisesDetailDataReport where 1=1 ";
            if (advertisersID != 0)
            {
                sql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                sql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            // Adds the order filter. Zero restricts to ADOrder rows with IsEffective=1,
            // DeletionStateCode=0 and OrderStatus 2, 3 or 4.
            if (aDOrderID != 0)
            {
                sql += string.Format(" and ADOrderID={0}", aDOrderID);
            }
            else
            {
                sql += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and (OrderStatus=2 or OrderStatus=3 or OrderStatus=4)) ";
            }
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                // In this overload the creative fallback is any ID present in ADOrderCreative,
                // with no effectiveness or audit condition.
                sql += " and ADCreativeID in(select ID from ADOrderCreative) ";
            }
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            List<AdvertisesDetailDataReport> list = AdvertisesDetailDataReport.FindAll(sql).ToList();
            if (list.Count > 0)
            {
                sb.Append("[");
                foreach (AdvertisesDetailDataReport adv in list)
                {
                    sb.Append("'");
                    // Labels here use MM-dd from the invariant culture, with no year and a dash
                    // separator.
                    sb.Append(adv.AdBroadcastDate.ToString("MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo));
                    sb.Append("',");
                }
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            counts = list.Count;
            return sb;
        }
        /// <summary>
        /// 取页面显示的数据
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="type"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="Total"></param>
        /// <returns></returns>
        public static System.Text.StringBuilder GetResult(int advertisersID, string type, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd, ref decimal Total)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Same shape as the first GetResult. It applies this overload's order filter and
            // ADOrderCreative fallback both to the date query and to each per-date sum, so its
            // values pair with the labels of the matching GetX.
            string sql = "select distinct AdBroadcastDate from AdvertisesDetailDataReport where 1=1 ";
            if (advertisersID != 0)
            {
                sql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                sql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDOrderID != 0)
            {
                sql += string.Format(" and ADOrderID={0}", aDOrderID);
            }
            else
            {
                sql += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and (OrderStatus=2 or OrderStatus=3 or OrderStatus=4)) ";
            }
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                sql += " and ADCreativeID in(select ID from ADOrderCreative) ";
            }
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            List<AdvertisesDetailDataReport> list1 = AdvertisesDetailDataReport.FindAll(sql).ToList();
            sb.Append("[");
            foreach (AdvertisesDetailDataReport adv1 in list1)
            {
                string sql1 = "select isnull(sum(ShowNum),0) ShowNum,isnull(sum(ClickNum),0) ClickNum,isnull(sum(ShowCost),0) ShowCost,isnull(sum(ClickCost),0) ClickCost from AdvertisesDetailDataReport where 1=1 ";
                if (advertisersID != 0)
                {
                    sql1 += string.Format(" and AdvertisersID={0}", advertisersID);
                }
                else
                {
                    sql1 += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
                }
                if (aDOrderID != 0)
                {
                    sql1 += string.Format(" and ADOrderID={0}", aDOrderID);
                }
                else
                {
                    sql1 += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and (OrderStatus=2 or OrderStatus=3 or OrderStatus=4)) ";
                }
                if (aDCreativeID != 0)
                {
                    sql1 += string.Format(" and ADCreativeID={0}", aDCreativeID);
                }
                else
                {
                    sql1 += " and ADCreativeID in(select ID from ADOrderCreative) ";
                }
                sql1 += string.Format(" and AdBroadcastDate='{0}'", adv1._AdBroadcastDate);
                AdvertisesDetailDataReport adv = AdvertisesDetailDataReport.FindAll(sql1).ToList()[0];
                if (type == "ShowNum")
                {
                    sb.Append(adv.ShowNum);
                    Total = Total + SafeCast.SafeCastInt(adv.ShowNum);
                }
                if (type == "ClickNum")
                {
                    sb.Append(adv.ClickNum);
                    Total = Total + SafeCast.SafeCastInt(adv.ClickNum);
                }
                if (type == "ShowCost")
                {
                    sb.Append(adv.ShowCost);
                    Total = Total + adv.ShowCost;
                }
                if (type == "ClickCost")
                {
                    sb.Append(adv.ClickCost);
                    Total = Total + adv.ClickCost;
                }
                sb.Append(",");
            }
            // Same trim as the other overload, so an empty date list returns "[]".
            if (sb.ToString().LastIndexOf(",") == sb.Length - 1)
            {
                sb.Remove(sb.ToString().LastIndexOf(","), 1);
            }
            sb.Append("]");
            return sb;
        }
        /// <summary>
        /// 取前台js所需曲线数据
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="type"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="Total"></param>
        /// <returns></returns>
        public static System.Text.StringBuilder GetData(int advertisersID, string type, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd, ref decimal Total, List<ADOrderCreative> list)
        {
            System.Text.StringBuilder sblist = new System.Text.StringBuilder();
            // list must not be null. There are three cases: more than one creative with a chosen
            // creative ID, more than one with none chosen, or at most one creative.
            if (list.Count > 1)
            {
                if (aDCreativeID != 0)
                {
                    // The series name comes from ADOrderCreative.FindByID with the chosen ID.
                    // JavaScriptStringEncode escapes quotes, backslashes and control characters,
                    // so the name stays inside the single-quoted literal. The string.Empty test
                    // always holds, because GetResult returns at least "[]".
                    string t1 = GetResult(advertisersID, type, aDOrderID, aDCreativeID, dtBegin, dtEnd, ref Total).ToString();
                    if (t1 != string.Empty && t1 != "[]")
                    {
                        sblist.Append("[");
                        sblist.Append("{ name:'");
                        sblist.Append(System.Web.HttpUtility.JavaScriptStringEncode(ADOrderCreative.FindByID(aDCreativeID).CreativeName));
                        sblist.Append("',data:");
                        sblist.Append(t1);
                        sblist.Append("},");
                        sblist.Remove(sblist.ToString().LastIndexOf(","), 1).Append("]");
                    }
                    else
                    {
                        // No data for the chosen creative gives a fixed placeholder series with an
                        // empty name array and empty data, the same shape the other empty cases
                        // use.
                        sblist = new StringBuilder("[{ name:[''],data:[]}]");
                    }
                }
                else
                {
                    sblist.Append("[");
                    // l counts creatives whose series has data. Every creative's GetResult call
                    // still adds into Total, so Total becomes the sum over all listed creatives.
                    int l = 0;
                    foreach (ADOrderCreative adc in list)
                    {
                        string t = GetResult(advertisersID, type, aDOrderID, (int)adc.ID, dtBegin, dtEnd, ref Total).ToString();
                        if (t != "[]")
                        {
                            l++;
                        }
                        // Series holding "[]" are still written when another creative has data, so
                        // the chart keeps one entry per listed creative. With three creatives and
                        // data only for the second, three series appear, two of them with data:[].
                        // With data for none, l stays 0 and the placeholder replaces the whole
                        // text.
                        sblist.Append("{ name:'");
                        sblist.Append(System.Web.HttpUtility.JavaScriptStringEncode(adc.CreativeName));
                        sblist.Append("',data:");
                        sblist.Append(t);
                        sblist.Append("},");
                    }
                    if (l == 0)
                    {
                        sblist = new StringBuilder("[{ name:[''],data:[]}]");
                    }
                    else
                    {
                        // The last comma is the one after the final "}", so removing it and adding
                        // "]" closes the array.
                        sblist.Remove(sblist.ToString().LastIndexOf(","), 1).Append("]");
                    }
                }
            }
            else
            {
                // With one creative or none, the given aDCreativeID is used as is. A zero ID
                // therefore sums over all ADOrderCreative IDs, while the name still comes from
                // list[0].
                string t = GetResult(advertisersID, type, aDOrderID, aDCreativeID, dtBegin, dtEnd, ref Total).ToString();
                // list.Count > 0 guards list[0]. An empty list gives the placeholder even when
                // GetResult found data, though Total has already been increased by then.
                if (t != "[]" && list.Count > 0)
                {
                    sblist.Append("[");
                    sblist.Append("{ name:'");
                    sblist.Append(System.Web.HttpUtility.JavaScriptStringEncode(list[0].CreativeName));
                    sblist.Append("',data:");
                    sblist.Append(t);
                    sblist.Append("},");
                    sblist.Remove(sblist.ToString().LastIndexOf(","), 1).Append("]");
                }
                else
                {
                    sblist = new StringBuilder("[{ name:[''],data:[]}]");
                }
            }
            return sblist;
        }
        /// <summary>
        /// 得到日报表明细数据
        /// </summary>
        /// <param name="type">1--取按日期明细</param>
        /// <param name="advertisersID"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static List<AdvertisesDetailDataReport> GetDetailData(int type, int advertisersID, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {

            // Same query shape as the other GetDetailData. Here a zero aDOrderID drops the order
            // filter, but a zero aDCreativeID restricts to IDs in ADOrderCreative instead of
            // removing the creative filter.
            List<AdvertisesDetailDataReport> list = new List<AdvertisesDetailDataReport>();
            string strSql = "select ";
            if (type == 1)
            {
                strSql += " AdBroadcastDate,";
            }
            strSql += "ISNULL(SUM(ShowNum),0) as ShowNum,";
            strSql += "ISNULL(SUM(ClickNum),0) as ClickNum,";
            strSql += "ISNULL(SUM(IndependentAudienceNum),0) as IndependentAudienceNum,";
            strSql += "ISNULL(SUM(CostAmount),0) as CostAmount ";
            strSql += " from AdvertisesDetailDataReport where 1=1 ";
            if (advertisersID != 0)
            {
                strSql += String.Format(" and AdvertisersID={0} ", advertisersID);
            }
            if (aDOrderID != 0)
            {
                strSql += String.Format(" and ADOrderID={0}", aDOrderID);
            }
            if (aDCreativeID != 0)
            {
                strSql += String.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strSql += " and ADCreativeID in(select ID from ADOrderCreative) ";
            }
            strSql += String.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' ", dtBegin, dtEnd);
            if (type == 1)
            {
                // For type 1 this overload also sorts the days newest first.
                strSql += " group by AdBroadcastDate order by AdBroadcastDate desc";
            }
            list = AdvertisesDetailDataReport.FindAll(strSql).ToList();
            return list;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Backs the auto-increment key. DataObjectField(true, true, ...) marks it as both key and
        /// identity for data binding.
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
            // Every column setter follows this pattern: the value is stored only when
            // OnPropertyChanging returns true, and OnPropertyChanged is raised after the store.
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
        /// Holds the broadcast day that all report queries filter and group on. GetResult writes
        /// this backing field back into SQL to match each day exactly.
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

        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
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
        [BindColumn(7, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ShowNum
        {
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }

        /// <summary>
        /// Stored as decimal(18,4) per BindColumn, while CostAmount below uses scale 2.
        /// </summary>
        private Decimal _ShowCost;
        /// <summary>展示成本</summary>
        [DisplayName("展示成本")]
        [Description("展示成本")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(8, "ShowCost", "展示成本", "0", "decimal", 18, 4, false)]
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
        [BindColumn(9, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        private Decimal _ClickCost;
        /// <summary>点击成本</summary>
        [DisplayName("点击成本")]
        [Description("点击成本")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(10, "ClickCost", "点击成本", "0", "decimal", 18, 4, false)]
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
        [BindColumn(11, "IndependentAudienceNum", "独立受众数", "0", "bigint", 19, 0, false)]
        public virtual Int64 IndependentAudienceNum
        {
            get { return _IndependentAudienceNum; }
            set { if (OnPropertyChanging("IndependentAudienceNum", value)) { _IndependentAudienceNum = value; OnPropertyChanged("IndependentAudienceNum"); } }
        }

        /// <summary>
        /// Stored as decimal(18,2). GetDetailData sums this column rather than ShowCost and
        /// ClickCost.
        /// </summary>
        private Decimal _CostAmount;
        /// <summary>消耗金额</summary>
        [DisplayName("消耗金额")]
        [Description("消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(12, "CostAmount", "消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal CostAmount
        {
            get { return _CostAmount; }
            set { if (OnPropertyChanging("CostAmount", value)) { _CostAmount = value; OnPropertyChanged("CostAmount"); } }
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
            get
            {
                // Reads the backing fields directly by column name, without the change events the
                // properties raise. Names not listed fall through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "AdBroadcastDate": return _AdBroadcastDate;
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
                // Writes go through Convert, so an int or a numeric string fits an Int64 column. A
                // null becomes 0 or DateTime.MinValue, and an unconvertible value throws. These
                // writes also skip OnPropertyChanging and OnPropertyChanged.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "AdBroadcastDate": _AdBroadcastDate = Convert.ToDateTime(value); break;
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

        #region 字段名
        /// <summary>取得广告主详细数据报表字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            ///<summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            ///<summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            ///<summary>广告播出日期（按天统计）</summary>
            public static readonly Field AdBroadcastDate = FindByName("AdBroadcastDate");

            ///<summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            ///<summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            ///<summary>展示成本</summary>
            public static readonly Field ShowCost = FindByName("ShowCost");

            ///<summary>点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            ///<summary>点击成本</summary>
            public static readonly Field ClickCost = FindByName("ClickCost");

            ///<summary>独立受众数</summary>
            public static readonly Field IndependentAudienceNum = FindByName("IndependentAudienceNum");

            ///<summary>消耗金额</summary>
            public static readonly Field CostAmount = FindByName("CostAmount");

            /// <summary>
            /// Each Field is resolved once from Meta.Table by column name when _ is first used.
            /// FindByID and the FindAll lookups build their conditions from these fields.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
