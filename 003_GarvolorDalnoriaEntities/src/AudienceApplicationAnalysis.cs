/*
 * Maps the AudienceApplicationAnalysis SQL Server table, which holds application distribution
 * counts per advertiser, order, creative and broadcast day, to an entity with lazily loaded
 * creative and advertiser objects. ID lookups read the in-memory entity cache while the table is
 * small and the database otherwise. The static report methods build SQL text from the advertiser,
 * order and creative IDs and an inclusive broadcast date range, then pass it to FindAll, so each
 * result row fills this entity's properties. Aggregates come back in reused columns: ID carries a
 * grand total or a count, and DistributNum carries a sum. Some methods then turn the rows into
 * bracketed, array-like text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using NewLife.Log;
using NewLife.Reflection;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Serialization;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>受众分析-应用分析</summary>
    [DataObject]
    [Description("受众分析-应用分析")]
    [BindIndex("PK_AUDIENCEAPPLICATIONANALYSIS", true, "ID")]
    [BindIndex("IX_AudienceApplicationAnalysis_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AudienceApplicationAnalysis_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("IX_AudienceApplicationAnalysis_ADCreativeID", false, "ADCreativeID")]
    [SerializableAttribute]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("AudienceApplicationAnalysis", Description = "受众分析-应用分析", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AudienceApplicationAnalysis : BaseDalnoriaEntity<AudienceApplicationAnalysis>, IAudienceApplicationAnalysis
    {
        #region 属性

        /// <summary>
        /// Holds the related creative once the ADCreative getter has loaded it. The NonSerialized
        /// attribute keeps it out of binary serialization, and XmlIgnore on the property keeps it
        /// out of XML.
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        /// <summary>广告创意</summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // The lookup runs at most once per instance. It needs a positive ID and no
                // "ADCreative" marker in Dirtys. The marker is set even when FindByID returns
                // null, so a missing creative is not queried again on every get. With ADCreativeID
                // 0 the getter returns null and never queries.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // The setter leaves the Dirtys marker as it is. If the getter has already run,
            // assigning null here is not followed by a reload.
            set { _ADCreative = value; }
        }
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Uses the same load-once rule as ADCreative, keyed by the "Advertisers" marker
                // and a positive AdvertisersID.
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
		
		#region 构造
		/// <summary>构造器</summary>
		public AudienceApplicationAnalysis()
		{
		}
		#endregion				
		
		#region 扩展查询

        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AudienceApplicationAnalysis FindByID(Int64 id)
        {
            // Once the table count reported by Meta is above 5000, the lookup goes to the
            // database. Up to that count it searches the cached entity list in memory.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据ADCreativeID查找</summary>
        /// <param name="adcreativeid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceApplicationAnalysis> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Chooses between the database and the cache with the same 5000-row threshold as
            // FindByID, and returns every row with the given creative ID.
            if (Meta.Count > 5000) return FindAll(_.ADCreativeID, adcreativeid);

            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据AdvertisersID查找</summary>
        /// <param name="advertisersid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceApplicationAnalysis> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Chooses between the database and the cache with the same 5000-row threshold, and
            // returns every row for the given advertiser.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }

        /// <summary>
        /// Builds a where clause from a search key through SearchWhereByKeys, which appends
        /// conditions to the expression's builder. A null or empty key leaves the expression with
        /// no conditions. The expression reaches the caller through its conversion to String.
        /// </summary>
        static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion
        /// <summary>
        /// Returns up to 10 application names for one advertiser, highest DistributNum first, as
        /// quoted text. Names A and B give ['A','B']. With no matching rows the builder stays
        /// empty. The creative filter is added only when aDCreativeID is not 0.
        /// </summary>
        public static StringBuilder GetX(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            StringBuilder s = new StringBuilder();
            // The IDs are written straight into the SQL text. The dates that follow are formatted
            // by string.Format with the current culture's default DateTime format, inside quotes.
            string sql = string.Format("select top 10 ApplicationName from AudienceApplicationAnalysis where AdvertisersID={0} ", advertisersID);
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }

            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            // The query selects only ApplicationName, so the other properties of these entities
            // are not filled by it.
            var Ts = FindAll(sql).ToList();
            if (Ts.Count > 0)
            {
                s.Append("[");
                foreach (var T in Ts)
                {
                    s.Append("'");
                    s.Append(T.ApplicationName);
                    s.Append("',");
                }
                // Drops the last comma before the closing bracket, so ['A','B', becomes ['A','B'].
                s.Remove(s.ToString().LastIndexOf(","), 1).Append("]");
            }

            return s;
        }

        /// <summary>
        /// Returns the share of each top-10 row as a percentage with one decimal. The windowed SUM
        /// is worked out over every row that matches the filter before TOP is applied, so ID holds
        /// the grand total and not just the top ten. Example: a row with 30 out of a total of 120
        /// gives 30/120*100 = 25. The result is always bracketed, so no rows give "[]".
        /// </summary>
        public static StringBuilder GetResult(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            StringBuilder s = new StringBuilder();
            string sql = string.Format("select top 10 ApplicationName,DistributNum,SUM(DistributNum) over()as ID from AudienceApplicationAnalysis where AdvertisersID={0} ", advertisersID);
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }

            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            var Ts = FindAll(sql).ToList();
            s.Append("[");
            foreach (var t in Ts)
            {
                // The division is done in float, so integer truncation does not apply. If every
                // matching DistributNum is 0, the total is 0 and the appended value is NaN.
                s.Append(Math.Round(Convert.ToSingle(t.DistributNum) / Convert.ToSingle(t.ID) * 100, 1));
                s.Append(",");
            }
            // A comma is removed only when it is the last character. With no rows the builder
            // holds just "[", nothing is removed, and the result is "[]".
            if (s.ToString().LastIndexOf(",") == s.Length - 1)
            {
                s.Remove(s.ToString().LastIndexOf(","), 1);
            }
            s.Append("]");
            return s;
        }

        /// <summary>
        /// Wraps GetResult's percentages in one series object, for example [{
        /// name:[''],data:[25,12.5]}]. GetResult runs twice here, once for the emptiness check and
        /// once for the data, so its query goes to the database twice.
        /// </summary>
        public static StringBuilder GetData(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            StringBuilder s = new StringBuilder();
            if (GetResult(advertisersID, aDCreativeID, dtBegin, dtEnd).ToString() != string.Empty)
            {
                s.Append("[");
                s.Append("{ name:");
                s.Append("['']");
                s.Append(",data:");
                s.Append(GetResult(advertisersID, aDCreativeID, dtBegin, dtEnd));
                s.Append("},");
                // Removes the comma appended after the closing brace, then closes the outer array.
                s.Remove(s.ToString().LastIndexOf(","), 1).Append("]");
            }
            return s;
        }



        /// <summary>
        /// Returns all matching rows, not just the top 10, with ApplicationName and DistributNum,
        /// highest first. ID holds the windowed grand total. A zero advertiser ID limits rows to
        /// advertisers with IsEffective=1, DeletionStateCode=0 and Status=2. A zero creative ID
        /// limits rows to creatives with IsEffective=1, DeletionStateCode=0 and AuditStatus=1.
        /// </summary>
        public static List<AudienceApplicationAnalysis> GetDetailData(int advertisersID, int aDCreativeID
            , DateTime dtBegin, DateTime dtEnd)
        {
            List<AudienceApplicationAnalysis> AudienceApplicationAnalysisList = new List<AudienceApplicationAnalysis>();
            string sql = "select ApplicationName,DistributNum,";
            if (advertisersID != 0)
            {
                // The placeholder is {1}, which picks the second argument. That argument is also
                // advertisersID, so the same value is written.
                sql += string.Format("SUM(DistributNum) over()as ID from AudienceApplicationAnalysis where 1=1 and AdvertisersID={1}", advertisersID, advertisersID);
            }
            else
            {
                sql += "SUM(DistributNum) over()as ID from AudienceApplicationAnalysis where 1=1 and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                sql += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            AudienceApplicationAnalysisList = FindAll(sql).ToList();
            return AudienceApplicationAnalysisList;
        }


        /// <summary>
        /// Pages with a skip-by-exclusion pattern. The outer TOP PageSize leaves out the IDs of the
        /// first PageSize*(PageIndex-1) rows by DistributNum desc. PageIndex is 1-based: page 3 of
        /// size 20 skips 40 rows and takes the next 20, and page 1 uses TOP 0, which excludes
        /// nothing.
        /// </summary>
        public static List<AudienceApplicationAnalysis> GetPager(int advertisersID, int aDCreativeID
            , DateTime dtBegin, DateTime dtEnd, int PageIndex, int PageSize)
        {
            List<AudienceApplicationAnalysis> AudienceApplicationAnalysisList = new List<AudienceApplicationAnalysis>();
            string sql = string.Empty;
            // The four branches cover every combination of zero and nonzero IDs, so sql is always
            // set. Each branch gives the inner subquery only the ID filters that apply.
            if (advertisersID != 0 && aDCreativeID == 0)
            {
                sql = string.Format("select top {0} * from AudienceApplicationAnalysis where ID not in(select top {1} ID from AudienceApplicationAnalysis where AdvertisersID={2} order by DistributNum desc) ", PageSize, PageSize * (PageIndex - 1), advertisersID);
            }
            else if (advertisersID == 0 && aDCreativeID == 0)
            {
                sql = string.Format("select top {0} * from AudienceApplicationAnalysis where ID not in(select top {1} ID from AudienceApplicationAnalysis where 1=1 order by DistributNum desc) ", PageSize, PageSize * (PageIndex - 1));
            }
            else if (advertisersID == 0 && aDCreativeID != 0)
            {
                sql = string.Format("select top {0} * from AudienceApplicationAnalysis where ID not in(select top {1} ID from AudienceApplicationAnalysis where ADCreativeID={2} order by DistributNum desc) ", PageSize, PageSize * (PageIndex - 1), aDCreativeID);
            }
            else if (advertisersID != 0 && aDCreativeID != 0)
            {
                sql = string.Format("select top {0} * from AudienceApplicationAnalysis where ID not in(select top {1} ID from AudienceApplicationAnalysis where AdvertisersID={2} and ADCreativeID={3} order by DistributNum desc) ", PageSize, PageSize * (PageIndex - 1), advertisersID, aDCreativeID);
            }
            // Builds the full filter, including the active-record fallbacks and the date range.
            // The same filter is applied to both the subquery and the outer query.
            string where = string.Empty;
            if (advertisersID != 0)
            {
                where += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                where += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDCreativeID != 0)
            {
                where += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                where += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            where += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            // Inserts the filter into the subquery just before its ") order by" text. It then
            // appends the same filter and ordering to the outer query, whose "where ID not
            // in(...)" lets the leading " and" conditions chain on. Both levels must use the same
            // filter and order, or the skipped rows and the returned rows would come from
            // different sets.
            sql = sql.Replace(" order by DistributNum desc) ", where + " order by DistributNum desc) ") + where + " order by DistributNum desc";
            AudienceApplicationAnalysisList = FindAll(sql);
            return AudienceApplicationAnalysisList;
        }

        /// <summary>
        /// Counts the matching rows using the same fallbacks as GetDetailData. The count comes back
        /// in the ID column of the single row that COUNT returns.
        /// </summary>
        public static int GetTotal(int advertisersID, int aDCreativeID
            , DateTime dtBegin, DateTime dtEnd)
        {
            int total = 0;

            string sql = "select count(ID) as ID from AudienceApplicationAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                // The format uses {1}, which is the second argument and also advertisersID.
                sql += string.Format(" and AdvertisersID={1}", advertisersID, advertisersID);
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
            // COUNT always yields exactly one row, so reading element 0 is needed here to get the
            // total out of its ID property.
            total = Convert.ToInt32(FindAll(sql).ToList()[0].ID);
            return total;
        }

        /// <summary>
        /// Sums DistributNum over the same filter as GetTotal. The sum comes back in the
        /// DistributNum property of the first row.
        /// </summary>
        public static int GetSum(int advertisersID, int aDCreativeID
            , DateTime dtBegin, DateTime dtEnd)
        {
            int total = 0;

            string sql = "select SUM(DistributNum) as DistributNum from AudienceApplicationAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                sql += string.Format(" and AdvertisersID={1}", advertisersID, advertisersID);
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
            // The aggregate row maps into an entity, so the sum is read from the DistributNum
            // property.
            total = Convert.ToInt32(FindAll(sql).ToList()[0].DistributNum);
            return total;
        }

        /// <summary>
        /// Works like GetDetailData but with TOP 10. ID still holds the windowed total over every
        /// matching row, so callers can work out each row's share.
        /// </summary>
        public static List<AudienceApplicationAnalysis> GetTop10Data(int advertisersID, int aDCreativeID
            , DateTime dtBegin, DateTime dtEnd)
        {
            List<AudienceApplicationAnalysis> AudienceApplicationAnalysisList = new List<AudienceApplicationAnalysis>();
            string sql = "select top 10 ApplicationName,DistributNum,";
            if (advertisersID != 0)
            {
                sql += string.Format("SUM(DistributNum) over()as ID from AudienceApplicationAnalysis where 1=1 and AdvertisersID={1}", advertisersID, advertisersID);
            }
            else
            {
                sql += "SUM(DistributNum) over()as ID from AudienceApplicationAnalysis where 1=1 and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDCreativeID != 0)
            {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                sql += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            AudienceApplicationAnalysisList = FindAll(sql).ToList();
            return AudienceApplicationAnalysisList;
        }

        /// <summary>
        /// 获取分页受众分析-应用分析广告主、广告订单
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="adOrderID"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static List<AudienceApplicationAnalysis> GetPager(int advertisersID, int adOrderID
            , int aDCreativeID
            , DateTime dtBegin, DateTime dtEnd, int PageIndex, int PageSize)
        {

            // Paged rows grouped by application for one advertiser and order, with an optional
            // creative. Each group sums DistributNum, and a scalar subquery with the same filter
            // puts the grand total in ID. Without both an advertiser and an order ID it returns an
            // empty list and runs no query.
            List<AudienceApplicationAnalysis> fs = new List<AudienceApplicationAnalysis>();
            string sql = string.Empty;
            string colu = string.Empty;
            StringBuilder stb = new StringBuilder();
            if (advertisersID != 0 && adOrderID != 0 && aDCreativeID != 0)
            {

                stb.Append("(");
                stb.Append("select ApplicationKey,ApplicationName,sum(DistributNum) as DistributNum,");
                stb.Append(string.Format("(select SUM(DistributNum) from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} and AdBroadcastDate>='{3}' and AdBroadcastDate<='{4}')as ID ", advertisersID, adOrderID, aDCreativeID, dtBegin, dtEnd));
                stb.Append(string.Format(" from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, adOrderID, aDCreativeID));
                stb.Append(string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ApplicationKey,ApplicationName ", dtBegin, dtEnd));
                // The grouped query is wrapped as a derived table named a, so the pager helper can
                // select from it like a table.
                stb.Append(" ) a ");
            }
            else if (advertisersID != 0 && adOrderID != 0)
            {
                stb.Append("(");
                stb.Append("select ApplicationKey,ApplicationName,sum(DistributNum) as DistributNum,");
                stb.Append(string.Format("(select SUM(DistributNum) from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} and AdBroadcastDate>='{2}' and AdBroadcastDate<='{3}')as ID ", advertisersID, adOrderID, dtBegin, dtEnd));
                stb.Append(string.Format(" from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} ", advertisersID, adOrderID));
                stb.Append(string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ApplicationKey,ApplicationName ", dtBegin, dtEnd));
                stb.Append(" ) a ");
            }
            else
            {
                return fs;
            }
            colu = " *";
            // The sort adds ApplicationKey and ApplicationName after DistributNum. Each group is
            // unique on those two columns, so the order is fully fixed and rows with equal sums
            // keep the same place across pages.
            sql = BuildPagerSqlHelper.BuildPagerDateSetSql(PageSize, PageIndex, colu, stb.ToString(), " DistributNum desc,ApplicationKey desc,ApplicationName desc");
            fs = FindAll(sql);
            return fs;
        }

        /// <summary>
        /// Returns the top 10 application groups for an advertiser and order, with an optional
        /// creative. ID holds the grand total from a scalar subquery. The creative branch orders by
        /// DistributNum only, while the advertiser-and-order branch adds Key and Name as
        /// tie-breakers. Any other input gives an empty list.
        /// </summary>
        public static List<AudienceApplicationAnalysis> GetTop10Data(
                   int advertisersID, int aDOrderID, int aDCreativeID
            , DateTime dtBegin, DateTime dtEnd)
        {
            List<AudienceApplicationAnalysis> AudienceApplicationAnalysisList = new List<AudienceApplicationAnalysis>();
            string sql = "select top 10 ApplicationKey,ApplicationName,sum(DistributNum) as DistributNum,";
            if (advertisersID != 0 && aDOrderID != 0 && aDCreativeID != 0)
            {
                sql += string.Format("(select SUM(DistributNum) from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} and AdBroadcastDate>='{3}' and AdBroadcastDate<='{4}')as ID ", advertisersID, aDOrderID, aDCreativeID, dtBegin, dtEnd);
                sql += string.Format(" from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, aDOrderID, aDCreativeID);
                sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ApplicationKey,ApplicationName order by DistributNum desc", dtBegin, dtEnd);
                AudienceApplicationAnalysisList = FindAll(sql).ToList();
            }
            else if (advertisersID != 0 && aDOrderID != 0)
            {
                sql += string.Format("(select SUM(DistributNum) from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} and AdBroadcastDate>='{2}' and AdBroadcastDate<='{3}')as ID ", advertisersID, aDOrderID, dtBegin, dtEnd);
                sql += string.Format(" from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} ", advertisersID, aDOrderID);
                sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ApplicationKey,ApplicationName order by DistributNum desc,ApplicationKey desc,ApplicationName desc", dtBegin, dtEnd);
                AudienceApplicationAnalysisList = FindAll(sql).ToList();
            }
            else
            {
                AudienceApplicationAnalysisList = new List<AudienceApplicationAnalysis>();
            }
            return AudienceApplicationAnalysisList;
        }

        /// <summary>
        /// Counts application groups by fetching the grouped key and name rows and counting them in
        /// memory. It follows the same rule as the grouped GetPager, so the total matches that
        /// method's pages. Without both an advertiser and an order ID it returns 0.
        /// </summary>
        public static int GetTotal(int advertisersID, int aDOrderID, int aDCreativeID
             , DateTime dtBegin, DateTime dtEnd)
        {
            int total = 0;

            string sql = "select ApplicationKey,ApplicationName from AudienceApplicationAnalysis where 1=1 ";
            if (advertisersID != 0 && aDOrderID != 0 && aDCreativeID != 0)
            {
                sql += string.Format(" and AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, aDOrderID, aDCreativeID);
                sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ApplicationKey,ApplicationName ", dtBegin, dtEnd);
                List<AudienceApplicationAnalysis> fs = FindAll(sql).ToList();
                if (fs.Count > 0)
                {
                    total = fs.Count;
                }
            }
            else if (advertisersID != 0 && aDOrderID != 0)
            {
                sql += string.Format(" and AdvertisersID={0} and ADOrderID={1} ", advertisersID, aDOrderID);
                sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ApplicationKey,ApplicationName ", dtBegin, dtEnd);
                List<AudienceApplicationAnalysis> fs = FindAll(sql).ToList();
                if (fs.Count > 0)
                {
                    total = fs.Count;
                }
            }
            else
            {
                total = 0;
            }
            return total;
        }

        /// <summary>
        /// Unlike the grouped methods, each zero ID here falls back to a set instead of ending
        /// early. Advertisers fall back to the effective, non-deleted ones with Status=2. Orders
        /// fall back to effective, non-deleted ones with OrderStatus 2, 3 or 4. Creatives fall back
        /// to any ID found in ADOrderCreative. The sum is read from DistributNum of the first row.
        /// </summary>
        public static int GetSum(int advertisersID, int adOrderID, int aDCreativeID
            , DateTime dtBegin, DateTime dtEnd)
        {
            int total = 0;

            string sql = "select SUM(DistributNum) as DistributNum from AudienceApplicationAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                sql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                sql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (adOrderID != 0)
            {
                sql += string.Format(" and ADOrderID={0}", adOrderID);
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
            total = Convert.ToInt32(FindAll(sql).ToList()[0].DistributNum);
            return total;
        }

        /// <summary>
        /// 获取受众分析-应用分析广告主、广告订单
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="adOrderID"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static List<AudienceApplicationAnalysis> GetDetailData(
                    int advertisersID, int aDOrderID, int aDCreativeID
            , DateTime dtBegin, DateTime dtEnd)
        {
            // Same grouped query and branch rules as the three-ID GetTop10Data, but without TOP,
            // so every application group in the range is returned.
            List<AudienceApplicationAnalysis> AudienceApplicationAnalysisList = new List<AudienceApplicationAnalysis>();
            string sql = "select ApplicationKey,ApplicationName,sum(DistributNum) as DistributNum,";
            if (advertisersID != 0 && aDOrderID != 0 && aDCreativeID != 0)
            {
                sql += string.Format("(select SUM(DistributNum) from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} and AdBroadcastDate>='{3}' and AdBroadcastDate<='{4}')as ID ", advertisersID, aDOrderID, aDCreativeID, dtBegin, dtEnd);
                sql += string.Format(" from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, aDOrderID, aDCreativeID);
                sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ApplicationKey,ApplicationName order by DistributNum desc", dtBegin, dtEnd);
                AudienceApplicationAnalysisList = FindAll(sql).ToList();
            }
            else if (advertisersID != 0 && aDOrderID != 0)
            {
                sql += string.Format("(select SUM(DistributNum) from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} and AdBroadcastDate>='{2}' and AdBroadcastDate<='{3}')as ID ", advertisersID, aDOrderID, dtBegin, dtEnd);
                sql += string.Format(" from AudienceApplicationAnalysis where AdvertisersID={0} and ADOrderID={1} ", advertisersID, aDOrderID);
                sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ApplicationKey,ApplicationName order by DistributNum desc,ApplicationKey desc,ApplicationName desc", dtBegin, dtEnd);
                AudienceApplicationAnalysisList = FindAll(sql).ToList();
            }
            else
            {
                AudienceApplicationAnalysisList = new List<AudienceApplicationAnalysis>();
            }
            return AudienceApplicationAnalysisList;
        }

        #region 字段
        /// <summary>
        /// The table's primary key, a bigint identity. Report queries also reuse this column to
        /// carry grand totals and counts.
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
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // is raised only after the store. Every mapped property below follows this pattern.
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
        /// Holds one day per row. Report queries filter on it with inclusive bounds at both ends.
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

        private String _ApplicationKey;
        /// <summary>应用Key</summary>
        [DisplayName("应用Key")]
        [Description("应用Key")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(6, "ApplicationKey", "应用Key", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ApplicationKey
        {
            get { return _ApplicationKey; }
            set { if (OnPropertyChanging("ApplicationKey", value)) { _ApplicationKey = value; OnPropertyChanged("ApplicationKey"); } }
        }

        private String _ApplicationName;
        /// <summary>应用名称</summary>
        [DisplayName("应用名称")]
        [Description("应用名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(7, "ApplicationName", "应用名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ApplicationName
        {
            get { return _ApplicationName; }
            set { if (OnPropertyChanging("ApplicationName", value)) { _ApplicationName = value; OnPropertyChanged("ApplicationName"); } }
        }

        /// <summary>
        /// Holds the count for one row. Grouped report queries put the per-application sum here
        /// instead.
        /// </summary>
        private Int64 _DistributNum;
        /// <summary>分布数量</summary>
        [DisplayName("分布数量")]
        [Description("分布数量")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(8, "DistributNum", "分布数量", null, "bigint", 19, 0, false)]
        public virtual Int64 DistributNum
        {
            get { return _DistributNum; }
            set { if (OnPropertyChanging("DistributNum", value)) { _DistributNum = value; OnPropertyChanged("DistributNum"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields directly by column name. Names not listed here go to the
            // base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "ADBroadcastDate": return _ADBroadcastDate;
                    case "ApplicationKey": return _ApplicationKey;
                    case "ApplicationName": return _ApplicationName;
                    case "DistributNum": return _DistributNum;
                    default: return base[name];
                }
            }
            // Writes the backing fields through Convert without raising the change events that the
            // property setters raise. With the standard Convert overloads, a null value gives 0
            // for numbers, DateTime.MinValue for the date and an empty string for text.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "ADBroadcastDate": _ADBroadcastDate = Convert.ToDateTime(value); break;
                    case "ApplicationKey": _ApplicationKey = Convert.ToString(value); break;
                    case "ApplicationName": _ApplicationName = Convert.ToString(value); break;
                    case "DistributNum": _DistributNum = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得受众分析-应用分析字段信息的快捷方式</summary>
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

            ///<summary>应用Key</summary>
            public static readonly Field ApplicationKey = FindByName("ApplicationKey");

            ///<summary>应用名称</summary>
            public static readonly Field ApplicationName = FindByName("ApplicationName");

            ///<summary>分布数量</summary>
            public static readonly Field DistributNum = FindByName("DistributNum");

            /// <summary>
            /// Resolves each static field from the table metadata by name. The names used must
            /// match the BindColumn names declared above.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
