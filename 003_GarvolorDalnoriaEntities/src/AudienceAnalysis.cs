/*
 * Maps rows of the AudienceAnalysis table to an entity through the XCode ORM, where each row holds
 * daily audience counters linked to an advertiser, an order and a creative, and turns those rows
 * into chart-ready text. GetX returns a bracketed list of distinct broadcast dates. GetResult runs
 * the same date query and then one sum query per date for a single counter. GetData calls
 * GetResult once for each of the three counters and wraps each result in a name/data series
 * object. GetDetailData returns per-date sums as entity objects. Each query method has two
 * overloads, one of which also filters by order, and a zero ID means every related record that
 * passes that overload's fixed filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Text;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>受众分析-受众分析</summary>
    [Serializable]
    [DataObject]
    [Description("受众分析-受众分析")]
    [BindIndex("IX_AudienceAnalysis_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("PK_AUDIENCEANALYSIS", true, "ID")]
    [BindIndex("IX_AudienceAnalysis_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_AudienceAnalysis_ADOrderID", false, "ADOrderID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("AudienceAnalysis", Description = "受众分析-受众分析", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AudienceAnalysis: BaseDalnoriaEntity<AudienceAnalysis>, IAudienceAnalysis
    {
        #region 对象操作

        /// <summary>
        /// Backing field for the lazily loaded creative; NonSerialized keeps it out of binary
        /// serialization, and XmlIgnore on the property keeps it out of XML output.
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        /// <summary>广告创意</summary>
        [XmlIgnore()]
        public ADCreative ADCreative
        {
            get
            {
                // Looks the creative up at most once: the "ADCreative" entry in Dirtys records
                // that a lookup was tried, so a creative that FindByID cannot find is not queried
                // again on every access. An ADCreativeID of zero or less skips the lookup and
                // returns null.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = Garvolor.Dalnoria.Entities.ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // Stores the object only and leaves ADCreativeID untouched, so the cached object and
            // the ID can diverge.
            set { _ADCreative = value; }
        }

        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主</summary>
        [XmlIgnore()]
        public Advertisers Advertisers
        {
            get
            {
                // Uses the same once-only rule as ADCreative, keyed on the "Advertisers" Dirtys
                // entry. An AdvertisersID of zero or less always yields null unless a value was
                // set directly.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Garvolor.Dalnoria.Entities.Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // Assigning here does not change AdvertisersID.
            set { _Advertisers = value; }
        }
        #endregion

        #region 扩展查询

        /// <summary>根据ID查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AudienceAnalysis FindByID(Int64 id)
        {
            // Tables with more than 5000 rows go straight to the database. Smaller tables are
            // searched in the in-memory entity list. For example, 4,000 rows are served from
            // memory, while 5,001 rows send every call to the database.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告创意查找</summary>
        /// <param name="adcreativeid">创意ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceAnalysis> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Uses the same 5000-row threshold as FindByID and returns every row for that
            // creative, or an empty list when none match.
            if (Meta.Count > 5000) return FindAll(_.ADCreativeID, adcreativeid);

            // 单对象缓存
            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告主查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceAnalysis> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same threshold rule, matching on AdvertisersID instead.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            // 单对象缓存
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }

        /// <summary>
        /// A null or empty key leaves the expression without conditions. Otherwise the builder is
        /// passed to SearchWhereByKeys, and the expression is returned as a string.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }

        #endregion

        #region 方法

        /// <summary>
        /// Builds the x-axis labels: quoted dates in yyyy/MM/dd form inside brackets, such as a
        /// list of three entries, and sets counts to the number of dates. When no row matches, the
        /// result is an empty builder rather than "[]", and counts is 0.
        /// </summary>
        public static StringBuilder GetX(Int32 advertisersID, Int32 aDCreativeID, System.DateTime dtBegin, System.DateTime dtEnd, ref Int32 counts)
        {
            StringBuilder sb = new StringBuilder();
            // Only AdBroadcastDate is selected, so each returned entity has just that property
            // filled. The always-true "1=1" lets every later filter begin with " and".
            string strWhere = "select distinct AdBroadcastDate from AudienceAnalysis where 1=1 ";
            // Zero means no single advertiser. The subquery then admits every advertiser that
            // passes the fixed IsEffective, DeletionStateCode and Status conditions.
            if (advertisersID != 0)
            {
                strWhere += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                strWhere += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            // Zero means no single creative. The subquery then admits creatives by their
            // IsEffective, DeletionStateCode and AuditStatus values.
            if (aDCreativeID != 0)
            {
                strWhere += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strWhere += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            // The dates are written into the SQL text with DateTime's default string form for the
            // current culture, so the database has to parse that text. Both bounds are inclusive.
            strWhere += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            // FindAll runs the full select text and maps each returned row to an entity.
            List<AudienceAnalysis> result = FindAll(strWhere).ToList();
            if (result.Count > 0)
            {
                sb.Append("[");
                foreach (AudienceAnalysis aa in result)
                {
                    sb.Append("'");
                    sb.Append(aa.ADBroadcastDate.ToString("yyyy/MM/dd", System.Globalization.DateTimeFormatInfo.InvariantInfo));
                    sb.Append("',");
                }
                // Removes the final comma before closing the list, turning 'a','b', into 'a','b'.
                // This step runs only when at least one date was appended.
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            counts = result.Count;
            return sb;
        }

        /// <summary>
        /// Produces the y values for one counter, aligned with GetX. It repeats GetX's
        /// distinct-date query with the same filters, so both lists follow the database's return
        /// order for that query, which has no order by. Keep the two queries identical when
        /// changing either one.
        /// </summary>
        public static StringBuilder GetResult(Int32 advertisersID, Int32 aDCreativeID, System.DateTime dtBegin, System.DateTime dtEnd, string type)
        {
            StringBuilder sb = new StringBuilder();
            string strWhere = "select distinct AdBroadcastDate from AudienceAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                strWhere += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                strWhere += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDCreativeID != 0)
            {
                strWhere += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strWhere += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            strWhere += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            List<AudienceAnalysis> result = FindAll(strWhere).ToList();
            // Unlike GetX, this method always opens the bracket, so no matching dates yields "[]".
            sb.Append("[");
            foreach (AudienceAnalysis aa in result)
            {
                // An aggregate with no group by always returns exactly one row, and isnull turns
                // an empty sum into 0. Because of this, taking the first element below always
                // finds a row.
                string strSql = "select isnull(sum(IndependentAudience),0) IndependentAudience,isnull(sum(NewAudience),0) NewAudience,isnull(sum(CumulativeAudience),0) CumulativeAudience from AudienceAnalysis where 1=1 ";
                if (advertisersID != 0)
                {
                    strSql += string.Format(" and AdvertisersID={0}", advertisersID);
                }
                else
                {
                    strSql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
                }
                if (aDCreativeID != 0)
                {
                    strSql += string.Format(" and ADCreativeID={0}", aDCreativeID);
                }
                else
                {
                    strSql += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
                }
                // Selects the rows for this one date by exact equality with the date value read
                // back from the first query.
                strSql += string.Format(" and AdBroadcastDate='{0}'", aa.ADBroadcastDate);
                // The returned entity carries only the three summed counters, mapped through their
                // column aliases.
                AudienceAnalysis model = FindAll(strSql).ToList()[0];
                // The type match is exact and case-sensitive. An unknown type appends no number
                // but still adds commas, so two dates and type "x" give "[,]".
                if (type == "IndependentAudience")
                {
                    sb.Append(model.IndependentAudience);
                }
                if (type == "NewAudience")
                {
                    sb.Append(model.NewAudience);
                }
                if (type == "CumulativeAudience")
                {
                    sb.Append(model.CumulativeAudience);
                }
                sb.Append(",");
            }
            // Strips a trailing comma only when one is the last character. With no dates the
            // builder holds just "[", LastIndexOf returns -1, which differs from Length-1 (0), and
            // nothing is removed.
            if (sb.ToString().LastIndexOf(",") == sb.Length - 1)
            {
                sb.Remove(sb.ToString().LastIndexOf(","), 1);
            }
            sb.Append("]");
            return sb;
        }

        /// <summary>
        /// 获得查询相关数据：独立受众，新增受众，累计受众
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetData(Int32 advertisersID, Int32 aDCreativeID, System.DateTime dtBegin, System.DateTime dtEnd)
        {
            // Builds three series in a fixed order, each of the form { name:'label',data:[...]},
            // with labels taken from the Chinese captions below. Each GetResult call repeats the
            // date query and adds one sum query per date, so N dates cost 3×(N+1) queries. For
            // example, 10 dates cost 33 queries.
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            List<string> ar = new List<string>();
            ar.Add("IndependentAudience");
            ar.Add("NewAudience");
            ar.Add("CumulativeAudience");
            foreach (string ht in ar)
            {
                // Maps the counter column name to its display label. The label is inserted between
                // single quotes exactly as written.
                string name = "";
                if (ht == "IndependentAudience")
                {
                    name = "独立受众";
                }
                if (ht == "NewAudience")
                {
                    name = "新增受众";
                }
                if (ht == "CumulativeAudience")
                {
                    name = "累计受众";
                }
                sb.Append("{ name:'");
                sb.Append(name);
                sb.Append("',data:");
                sb.Append(GetResult(advertisersID, aDCreativeID, dtBegin, dtEnd, ht));
                sb.Append("},");
            }
            // The list always has three entries, so a trailing comma is always present to remove
            // here.
            sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            return sb;
        }

        /// <summary>
        /// 获得查询相关数据：前端显示数据
        /// </summary>
        /// <returns></returns>
        public static List<AudienceAnalysis> GetDetailData(Int32 advertisersID, Int32 aDCreativeID, System.DateTime dtBegin, System.DateTime dtEnd)
        {
            // A single grouped query returns one entity per broadcast date with the three counters
            // summed. ID and the foreign-key properties are not selected, so they stay at their
            // defaults. The new list created first is replaced by the query result.
            List<AudienceAnalysis> result = new List<AudienceAnalysis>();
            string strSql = "select AdBroadcastDate,";
            strSql += "ISNULL(sum(IndependentAudience),0) IndependentAudience,";
            strSql += "ISNULL(sum(NewAudience),0) NewAudience,";
            strSql += "ISNULL(sum(CumulativeAudience),0) CumulativeAudience";
            strSql += " from AudienceAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                strSql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                strSql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDCreativeID != 0)
            {
                strSql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strSql += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            // Groups by date with no order by, so the row order is whatever the database returns.
            strSql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by AdBroadcastDate", dtBegin, dtEnd);
            result = FindAll(strSql).ToList();
            return result;
        }

        /// <summary>
        /// Adds an order filter to GetX. A zero order ID admits orders with OrderStatus 2, 3 or 4.
        /// A zero creative ID admits any creative ID listed in ADOrderCreative, not the
        /// audit-status filter of the other overload. Labels use MM-dd with no year, so equal
        /// month-days from different years give identical labels as separate entries.
        /// </summary>
        public static StringBuilder GetX(Int32 advertisersID, Int32 aDOrderID, Int32 aDCreativeID, System.DateTime dtBegin, System.DateTime dtEnd, ref Int32 counts)
        {
            StringBuilder sb = new StringBuilder();
            string strWhere = "select distinct AdBroadcastDate from AudienceAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                strWhere += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                strWhere += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDOrderID != 0)
            {
                strWhere += string.Format(" and ADOrderID={0}", aDOrderID);
            }
            else
            {
                // The order status values are kept in this list and must match the lists in the
                // other order overloads.
                strWhere += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and (OrderStatus=2 or OrderStatus=3 or OrderStatus=4)) ";
            }
            if (aDCreativeID != 0)
            {
                strWhere += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                // Every creative ID present in ADOrderCreative qualifies, whatever order the link
                // belongs to. The order filter is applied separately above.
                strWhere += " and ADCreativeID in(select ID from ADOrderCreative) ";
            }
            strWhere += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            List<AudienceAnalysis> result = FindAll(strWhere).ToList();
            if (result.Count > 0)
            {
                sb.Append("[");
                foreach (AudienceAnalysis aa in result)
                {
                    sb.Append("'");
                    // MM-dd output with the invariant culture, so the labels do not depend on
                    // server locale.
                    sb.Append(aa.ADBroadcastDate.ToString("MM-dd", System.Globalization.DateTimeFormatInfo.InvariantInfo));
                    sb.Append("',");
                }
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            counts = result.Count;
            return sb;
        }

        /// <summary>
        /// The order-aware counterpart of GetResult. Its outer date query matches this GetX
        /// overload, so the values line up with those labels under the same shared-return-order
        /// condition.
        /// </summary>
        public static StringBuilder GetResult(Int32 advertisersID, Int32 aDOrderID, Int32 aDCreativeID, System.DateTime dtBegin, System.DateTime dtEnd, string type)
        {
            StringBuilder sb = new StringBuilder();
            string strWhere = "select distinct AdBroadcastDate from AudienceAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                strWhere += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                strWhere += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDOrderID != 0)
            {
                strWhere += string.Format(" and ADOrderID={0}", aDOrderID);
            }
            else
            {
                strWhere += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and (OrderStatus=2 or OrderStatus=3 or OrderStatus=4)) ";
            }
            if (aDCreativeID != 0)
            {
                strWhere += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strWhere += " and ADCreativeID in(select ID from ADOrderCreative) ";
            }
            strWhere += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            List<AudienceAnalysis> result = FindAll(strWhere).ToList();
            sb.Append("[");
            foreach (AudienceAnalysis aa in result)
            {
                // Applies the same three filters as the outer query, with creative before order.
                // The conditions are combined with "and", so their order does not change the
                // result.
                string strSql = "select isnull(sum(IndependentAudience),0) IndependentAudience,isnull(sum(NewAudience),0) NewAudience,isnull(sum(CumulativeAudience),0) CumulativeAudience from AudienceAnalysis where 1=1 ";
                if (advertisersID != 0)
                {
                    strSql += string.Format(" and AdvertisersID={0}", advertisersID);
                }
                else
                {
                    strSql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
                }
                if (aDCreativeID != 0)
                {
                    strSql += string.Format(" and ADCreativeID={0}", aDCreativeID);
                }
                else
                {
                    strSql += " and ADCreativeID in(select ID from ADOrderCreative) ";
                }
                if (aDOrderID != 0)
                {
                    strSql += string.Format(" and ADOrderID={0}", aDOrderID);
                }
                else
                {
                    strSql += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and (OrderStatus=2 or OrderStatus=3 or OrderStatus=4)) ";
                }
                strSql += string.Format(" and AdBroadcastDate='{0}'", aa.ADBroadcastDate);
                // Safe for the same single-row aggregate reason as in the first GetResult.
                AudienceAnalysis model = FindAll(strSql).ToList()[0];
                if (type == "IndependentAudience")
                {
                    sb.Append(model.IndependentAudience);
                }
                if (type == "NewAudience")
                {
                    sb.Append(model.NewAudience);
                }
                if (type == "CumulativeAudience")
                {
                    sb.Append(model.CumulativeAudience);
                }
                // A separator follows every value. The trailing one is removed only if it is the
                // last character.
                sb.Append(",");
            }
            if (sb.ToString().LastIndexOf(",") == sb.Length - 1)
            {
                sb.Remove(sb.ToString().LastIndexOf(","), 1);
            }
            sb.Append("]");
            return sb;
        }

        /// <summary>
        /// 获得查询相关数据：独立受众，新增受众，累计受众
        /// </summary>
        /// <returns></returns>
        public static StringBuilder GetData(Int32 advertisersID, Int32 aDOrderID, Int32 aDCreativeID, System.DateTime dtBegin, System.DateTime dtEnd)
        {
            // Same three-series layout as the first GetData, passing the order ID through to each
            // GetResult call.
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            List<string> ar = new List<string>();
            ar.Add("IndependentAudience");
            ar.Add("NewAudience");
            ar.Add("CumulativeAudience");
            foreach (string ht in ar)
            {
                string name = "";
                if (ht == "IndependentAudience")
                {
                    name = "独立受众";
                }
                if (ht == "NewAudience")
                {
                    name = "新增受众";
                }
                if (ht == "CumulativeAudience")
                {
                    name = "累计受众";
                }
                sb.Append("{ name:'");
                sb.Append(name);
                sb.Append("',data:");
                sb.Append(GetResult(advertisersID, aDOrderID, aDCreativeID, dtBegin, dtEnd, ht));
                sb.Append("},");
            }
            // Three series are always appended, so a final comma always exists.
            sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            return sb;
        }

        /// <summary>
        /// 获得查询相关数据：前端显示数据
        /// </summary>
        /// <returns></returns>
        public static List<AudienceAnalysis> GetDetailData(Int32 advertisersID, Int32 aDOrderID, Int32 aDCreativeID, System.DateTime dtBegin, System.DateTime dtEnd)
        {
            // Returns per-date sums newest first. This is the reverse order from the one GetX and
            // GetResult build, so do not pair its rows by index with their output.
            List<AudienceAnalysis> result = new List<AudienceAnalysis>();
            string strSql = "select AdBroadcastDate,";
            strSql += "ISNULL(sum(IndependentAudience),0) IndependentAudience,";
            strSql += "ISNULL(sum(NewAudience),0) NewAudience,";
            strSql += "ISNULL(sum(CumulativeAudience),0) CumulativeAudience";
            strSql += " from AudienceAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                strSql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                strSql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDOrderID != 0)
            {
                strSql += string.Format(" and ADOrderID={0}", aDOrderID);
            }
            else
            {
                strSql += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and (OrderStatus=2 or OrderStatus=3 or OrderStatus=4)) ";
            }
            if (aDCreativeID != 0)
            {
                strSql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strSql += " and ADCreativeID in(select ID from ADOrderCreative) ";
            }
            // Grouping by date yields one row per date, and descending order puts the latest date
            // first.
            strSql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by AdBroadcastDate order by AdBroadcastDate desc", dtBegin, dtEnd);
            result = FindAll(strSql).ToList();
            return result;
        }

        #endregion

        #region 属性

        /// <summary>
        /// Backing field for the primary key. The database assigns it because the column is
        /// auto-increment.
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
            // The value changes only if OnPropertyChanging returns true, and OnPropertyChanged
            // then records it as changed for the ORM. A false return leaves the old value in
            // place.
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
            // Same guarded-set pattern as ID. Changing the ID does not clear an already loaded
            // Advertisers object.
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
            // Same guarded-set pattern. The order-aware query overloads filter on this column.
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
            // Same guarded-set pattern. The cached ADCreative object is not refreshed when the ID
            // changes.
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        /// <summary>
        /// Holds the per-day broadcast date that every query above filters and groups by.
        /// </summary>
        private DateTime _ADBroadcastDate;
        /// <summary>广告播出日期（按天统计）</summary>
        [DisplayName("广告播出日期按天统计")]
        [Description("广告播出日期（按天统计）")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "ADBroadcastDate", "广告播出日期（按天统计）", null, "datetime", 3, 0, false)]
        public virtual DateTime ADBroadcastDate
        {
            get { return _ADBroadcastDate; }
            set { if (OnPropertyChanging("ADBroadcastDate", value)) { _ADBroadcastDate = value; OnPropertyChanged("ADBroadcastDate"); } }
        }

        private Int64 _IndependentAudience;
        /// <summary>独立受众</summary>
        [DisplayName("独立受众")]
        [Description("独立受众")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(6, "IndependentAudience", "独立受众", null, "bigint", 19, 0, false)]
        public virtual Int64 IndependentAudience
        {
            get { return _IndependentAudience; }
            // The grouped and per-date queries return their sums under this column name so they
            // map back onto this property.
            set { if (OnPropertyChanging("IndependentAudience", value)) { _IndependentAudience = value; OnPropertyChanged("IndependentAudience"); } }
        }

        private Int64 _NewAudience;
        /// <summary>新增受众</summary>
        [DisplayName("新增受众")]
        [Description("新增受众")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(7, "NewAudience", "新增受众", null, "bigint", 19, 0, false)]
        public virtual Int64 NewAudience
        {
            get { return _NewAudience; }
            // Same aliasing applies, and the column is declared nullable.
            set { if (OnPropertyChanging("NewAudience", value)) { _NewAudience = value; OnPropertyChanged("NewAudience"); } }
        }

        private Int64 _CumulativeAudience;
        /// <summary>累计受众</summary>
        [DisplayName("累计受众")]
        [Description("累计受众")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(8, "CumulativeAudience", "累计受众", null, "bigint", 19, 0, false)]
        public virtual Int64 CumulativeAudience
        {
            get { return _CumulativeAudience; }
            // Same aliasing applies. GetData reports this counter last.
            set { if (OnPropertyChanging("CumulativeAudience", value)) { _CumulativeAudience = value; OnPropertyChanged("CumulativeAudience"); } }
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
                // Reads the backing fields directly with case-sensitive names. Any other name
                // falls through to the base entity's indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "ADBroadcastDate": return _ADBroadcastDate;
                    case "IndependentAudience": return _IndependentAudience;
                    case "NewAudience": return _NewAudience;
                    case "CumulativeAudience": return _CumulativeAudience;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, so OnPropertyChanging and OnPropertyChanged
                // are skipped. Convert.ToInt64 turns null into 0 and throws on text that is not
                // numeric. Convert.ToDateTime turns null into DateTime.MinValue.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "ADBroadcastDate": _ADBroadcastDate = Convert.ToDateTime(value); break;
                    case "IndependentAudience": _IndependentAudience = Convert.ToInt64(value); break;
                    case "NewAudience": _NewAudience = Convert.ToInt64(value); break;
                    case "CumulativeAudience": _CumulativeAudience = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得受众分析字段信息的快捷方式</summary>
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
            public static readonly Field ADBroadcastDate = FindByName("ADBroadcastDate");

            ///<summary>独立受众</summary>
            public static readonly Field IndependentAudience = FindByName("IndependentAudience");

            ///<summary>新增受众</summary>
            public static readonly Field NewAudience = FindByName("NewAudience");

            ///<summary>累计受众</summary>
            public static readonly Field CumulativeAudience = FindByName("CumulativeAudience");

            /// <summary>
            /// Resolves each Field from the table metadata once, when this nested class
            /// initializes. The Find and FindAll calls above use these Field objects.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        #endregion
    }
}
