/*
 * Maps the ADPPAPPSDKStatistics table on the MASPBiz SQL Server connection to an XCode entity with
 * eight stored columns, each raised through change notifications, plus a string indexer and static
 * Field shortcuts used to build query text. Two relation properties load the linked provider and
 * SDK lazily, once per instance, recording the attempt in Dirtys. Static finders read from the
 * in-memory entity cache while the table holds at most 5000 rows and query the database above
 * that. The search methods and the export method assemble WHERE clauses as strings, defaulting to
 * the last seven days when no dates are given; the export also appends a totals row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;

using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>应用数据SDK统计报表</summary>
    [Serializable]
    [DataObject]
    [Description("应用数据SDK统计报表")]
    [BindIndex("PK_ADPPAPPSDKSTATISTICS", true, "ID")]
    [BindIndex("IX_ADPPAPPSDKStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ADPPAPPSDKStatistics", Description = "应用数据SDK统计报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPPAPPSDKStatistics : BaseDalnoriaEntity<ADPPAPPSDKStatistics>, IADPPAPPSDKStatistics
    {
        #region 对象操作

        /// <summary>
        /// Holds the loaded provider for this instance; NonSerialized keeps it out of binary
        /// serialization, so a deserialized copy reloads it on first access.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;

        /// <summary>广告商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // The lookup runs at most once per instance: the Dirtys key is set after the first
                // attempt, so a null result (no matching provider) is not queried again. An ID of
                // 0 or less skips the lookup and returns null.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Assigning only replaces the cached object; ADPlatformProviderID is left unchanged,
            // so the two can disagree until the ID is set too.
            set { _ADPlatformProvider = value; }
        }

        /// <summary>根据ID查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPAPPSDKStatistics FindByID(Int64 id)
        {
            // Meta.Count is the table's row count; at exactly 5000 the cache is still used, and at
            // 5001 every call goes to the database.
            if (Meta.Count > 5000) // 超过5000行，不再使用实体缓存，减小内存压力
                return Find(_.ID, id);
            return Meta.Cache.Entities.Find(_.ID, id); // 一个对象实体可能占用700-1100Bytes内存，5000个实例就是4-5M，增加内存压力
        }

        /// <summary>根据广告平台商ID查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPAPPSDKStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Same 5000-row switch as FindByID; the cached path filters the whole cached list in
            // memory.
            if (Meta.Count > 5000) // 超过5000行，不再使用实体缓存，减小内存压力
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }

        /// <summary>
        /// An empty or null key yields a WhereExpression with no conditions; the return converts
        /// the expression to its SQL text.
        /// </summary>
        private static string SearchWhere(string key)
        {
            WhereExpression exp = new WhereExpression();
            if (!string.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }

        /// <summary>
        /// pageIndex is 1-based. The provider condition is always written, so adPlatformId 0
        /// matches only rows whose provider ID is 0, not all providers; sdkId of 0 or less adds no
        /// SDK filter.
        /// </summary>
        public static EntityList<ADPPAPPSDKStatistics> SearchADPPAPPSDKStatisticsByWhere(ref int totalCount, ref int totalPageCount,
    long adPlatformId, long sdkId, string startDate, string endDate, string orderWhere = null, int pageIndex = 1, int pageSize = 1)
        {
            StringBuilder sbWhere = new StringBuilder();
            sbWhere.AppendFormat(" {0} = {1} ", ADPPAPPSDKStatistics._.ADPlatformProviderID, adPlatformId);
            if (sdkId > 0)
            {
                sbWhere.AppendFormat(" and {0}={1} ", ADPPAPPSDKStatistics._.Sdkid, sdkId);
            }
            // Four date cases: both dates give an inclusive range, only one gives a one-sided
            // bound, and neither falls back to the last seven days. Single quotes are doubled so
            // each value stays inside its SQL string literal.
            if (!string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                sbWhere.AppendFormat(" and {0} between '{1}' and '{2}' ", ADPPAPPSDKStatistics._.StatisticsDate, startDate.Replace("'", "''"), endDate.Replace("'", "''"));
            }
            else if (string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                sbWhere.AppendFormat(" and {0} <= '{1}' ", ADPPAPPSDKStatistics._.StatisticsDate, endDate.Replace("'", "''"));
            }
            else if (!string.IsNullOrEmpty(startDate) && string.IsNullOrEmpty(endDate))
            {
                sbWhere.AppendFormat(" and {0} >= '{1}' ", ADPPAPPSDKStatistics._.StatisticsDate, startDate.Replace("'", "''"));
            }
            else
            {
                // ToShortDateString formats with the current culture, so the default window's text
                // depends on the server's regional settings; both ends are dates without time.
                sbWhere.AppendFormat(" and {0} between '{1}' and '{2}' ", ADPPAPPSDKStatistics._.StatisticsDate, 
                    DateTime.Now.AddDays(-7).ToShortDateString(), DateTime.Now.ToShortDateString());
            }

            // The count uses the same WHERE text as the page query, so totalCount and the returned
            // page describe the same filtered set.
            totalCount = ADPPAPPSDKStatistics.FindCount(sbWhere.ToString(), null, null, 0, 0);
            // Both ref outputs are filled before the page is fetched, and callers get them even
            // when the page is empty.
            totalPageCount = ADPPAPPSDKStatistics.GetPageCount(totalCount, pageSize);
            // The start row is (pageIndex - 1) * pageSize; for example page 3 with size 20 skips
            // 40 rows and returns up to 20.
            return FindAll(sbWhere.ToString(), orderWhere, null, (pageIndex - 1) * pageSize, pageSize);
        }


        /// <summary>
        /// Same lazy-load pattern as ADPlatformProvider, keyed "SDKInfo" in Dirtys and skipped when
        /// Sdkid is 0 or less.
        /// </summary>
        [NonSerialized]
        private Adppsdk _SDKInfo;

        /// <summary>SDK信息</summary>
        [XmlIgnore]
        public Adppsdk SDKInfo
        {
            get
            {
                if (_SDKInfo == null && Sdkid > 0 && !Dirtys.ContainsKey("SDKInfo"))
                {
                    _SDKInfo = Adppsdk.FindByID(Sdkid);
                    Dirtys["SDKInfo"] = true;
                }
                return _SDKInfo;
            }
            set { _SDKInfo = value; }
        }

        /// <summary>
        /// Unpaged search: platformId 0 means every platform here, unlike the paged overload, and
        /// the dates are parsed to DateTime before being written into the query.
        /// </summary>
        public static EntityList<ADPPAPPSDKStatistics> SearchADPPAPPSDKStatisticsByWhere(
    long platformId, long sdkId, string startDate, string endDate, string orderWhere = null)
        {
            // Starting with " 1=1 " lets each optional condition below begin with " and " whether
            // or not earlier ones were added.
            StringBuilder sbWhere = new StringBuilder(" 1=1 ");

            #region  where语句；

            if (platformId > 0)
            {
                sbWhere.AppendFormat(" and {0}={1} ", ADPPAPPSDKStatistics._.ADPlatformProviderID, platformId);
            }
            if (sdkId > 0)
            {
                sbWhere.AppendFormat(" and {0}={1} ", ADPPAPPSDKStatistics._.Sdkid, sdkId);
            }
            if (!string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                sbWhere.AppendFormat(" and {0} between '{1}' and '{2}' ", ADPPAPPSDKStatistics._.StatisticsDate,
                    Garvolor.Framework.Common.SafeCast.SafeCastDateTime(startDate, DateTime.Now.AddDays(-7)), Garvolor.Framework.Common.SafeCast.SafeCastDateTime(endDate, DateTime.Now));
            }
            else if (string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                sbWhere.AppendFormat(" and {0} <= '{1}' ", ADPPAPPSDKStatistics._.StatisticsDate,
                    Garvolor.Framework.Common.SafeCast.SafeCastDateTime(endDate, DateTime.Now));
            }
            else if (!string.IsNullOrEmpty(startDate) && string.IsNullOrEmpty(endDate))
            {
                sbWhere.AppendFormat(" and {0} >= '{1}' ", ADPPAPPSDKStatistics._.StatisticsDate,
                    Garvolor.Framework.Common.SafeCast.SafeCastDateTime(startDate, DateTime.Now.AddDays(-7)));
            }
            else
            {
                sbWhere.AppendFormat(" and {0} between '{1}' and '{2}' ", ADPPAPPSDKStatistics._.StatisticsDate, 
                    DateTime.Now.AddDays(-7).ToShortDateString(), DateTime.Now.ToShortDateString());
            }

            #endregion
            string sql;
            // With no SDK selected (sdkId 0) and a non-negative platform, the result is one summed
            // row per day; this branch writes its own WHERE and always applies both dates through
            // SafeCastDateTime, so the one-sided cases built above take effect only in the else
            // branch.
            if (platformId >= 0 && sdkId == 0)
            {
                // Constant 0 columns fill ID, provider and SDK so each grouped row still maps onto
                // the entity. CONVERT style 23 yields yyyy-mm-dd, so two records at different
                // times on the same day fold into one summed row.
                sql = @"select 0 'ID',0 'ADPlatformProviderID',0 'SDKID',CONVERT(varchar,StatisticsDate,23) 'StatisticsDate',sum(RequestNum) 'RequestNum',sum(ShowNum) 'ShowNum',
                                sum(EffectiveClickNum) 'EffectiveClickNum',sum(ApplicationCount) 'ApplicationCount'
                                from ADPPAPPSDKStatistics ";
                sql += string.Format(@"where {0} between '{1}' and '{2}' ", ADPPAPPSDKStatistics._.StatisticsDate,
    Garvolor.Framework.Common.SafeCast.SafeCastDateTime(startDate, DateTime.Now.AddDays(-7)), Garvolor.Framework.Common.SafeCast.SafeCastDateTime(endDate, DateTime.Now)); ;

                // Without this condition the sums span all platforms.
                if (platformId > 0)
                {
                    sql += string.Format(" and {0}={1} ", ADPPAPPSDKStatistics._.ADPlatformProviderID, platformId);
                }
                // Grouping and ordering use the same day string, so the newest day comes first.
                sql += "group by CONVERT(varchar,StatisticsDate,23) order by  CONVERT(varchar,StatisticsDate,23) desc ";
                return FindAll(sql);
            }
            else
            {
                // Caller-supplied ordering wins; otherwise the detail rows come newest first.
                if (string.IsNullOrEmpty(orderWhere))
                {
                    orderWhere = ADPPAPPSDKStatistics._.StatisticsDate + " desc";
                }

                return FindAll(sbWhere.ToString(), orderWhere, null, 0, 0);
            }
        }

        /// <summary>
        /// 导出excel文件数据 （按时间段的汇总或指定广告平台（sdk）时段汇总）
        /// </summary>
        /// <param name="adPlatformId"></param>
        /// <param name="sdkId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static DataTable GetExportData(long adPlatformId, long sdkId, DateTime startDate, DateTime endDate)
        {
            // Column aliases are the export headers and are also the names the totals row sums
            // over, so renaming one requires changing the matching Compute expression.
            DataTable dt = new DataTable();
            string strSql;
            // Both IDs 0 means daily totals across every platform and SDK; any other combination
            // lists individual records.
            if (adPlatformId == 0 && sdkId == 0)
            {
                strSql = @"select CONVERT(varchar,StatisticsDate,23) '日期',sum(RequestNum) '请求数(次)',sum(ShowNum) '展示数(次)',
                                sum(EffectiveClickNum) '有效点击数(次)',sum(ApplicationCount) '应用个数(个)'
                                from ADPPAPPSDKStatistics ";
                // The DateTime arguments are formatted by string.Format with the current culture,
                // so the SQL text carries the server's date and time format.
                strSql += string.Format(@"where {0} between '{1}' and '{2}' ", ADPPAPPSDKStatistics._.StatisticsDate, startDate, endDate);
                strSql += "group by CONVERT(varchar,StatisticsDate,23)  order by  CONVERT(varchar,StatisticsDate,23) desc ";
                dt = Meta.Query(strSql).Tables[0];
            }
            else
            {
                #region MyRegion
                StringBuilder sb = new StringBuilder();
                // Style 102 yields yyyy.mm.dd; these rows are not aggregated, so one day can
                // appear several times.
                sb.Append(@"select 
                                    CONVERT(varchar,StatisticsDate,102) '日期',
                                    RequestNum '请求数(次)',
                                    ShowNum '展示数(次)',
                                    EffectiveClickNum '有效点击数(次)',
                                    ApplicationCount '应用个数(个)'
                                    from ADPPAPPSDKStatistics");

                // The provider filter is always applied here, so adPlatformId 0 with a positive
                // sdkId matches only rows whose provider ID is 0.
                sb.AppendFormat(" where {0}={1} ", ADPPAPPSDKStatistics._.ADPlatformProviderID, adPlatformId);
                if (sdkId > 0)
                {
                    sb.AppendFormat(" and {0}={1} ", ADPPAPPSDKStatistics._.Sdkid, sdkId);
                }
                // When endDate is earlier than startDate no date filter is added and every
                // matching row is returned.
                if (endDate >= startDate)
                {
                    sb.AppendFormat(" and {0} between '{1}' and '{2}' ", ADPPAPPSDKStatistics._.StatisticsDate, startDate.ToString(), endDate.ToString());
                }
                sb.Append(" order by StatisticsDate ");
                #endregion

                dt = Meta.Query(sb.ToString()).Tables[0];
            }

            // Sums are computed before the row is added, so the totals exclude themselves. Square
            // brackets are required in Compute because the column names contain parentheses.
            DataRow dr = dt.NewRow();
            dr[0] = "小结";
            dr[1] = dt.Compute("SUM([请求数(次)])", "");
            dr[2] = dt.Compute("SUM([展示数(次)])", "");
            dr[3] = dt.Compute("SUM([有效点击数(次)])", "");
            dr[4] = dt.Compute("SUM([应用个数(个)])", "");
            dt.Rows.Add(dr);
            return dt;
        }
        #endregion

        #region 属性

        /// <summary>
        /// Primary key; the column attributes mark it as identity, so the database assigns it on
        /// insert.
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
            // The value is stored and the change raised only when OnPropertyChanging returns true;
            // the same guarded pattern applies to every column setter below.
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

        private Int64 _Sdkid;
        /// <summary>SDKID</summary>
        [DisplayName("SDKID")]
        [Description("SDKID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "SDKID", "SDKID", null, "bigint", 19, 0, false)]
        public virtual Int64 Sdkid
        {
            get { return _Sdkid; }
            set { if (OnPropertyChanging("Sdkid", value)) { _Sdkid = value; OnPropertyChanged("Sdkid"); } }
        }

        /// <summary>
        /// Stored with time of day; the grouped queries above reduce it to the calendar day.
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

        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "RequestNum", "请求数", null, "bigint", 19, 0, false)]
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
        [BindColumn(6, "ShowNum", "展示数", null, "bigint", 19, 0, false)]
        public virtual Int64 ShowNum
        {
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }

        private Int64 _EffectiveClickNum;
        /// <summary>有效点击数</summary>
        [DisplayName("有效点击数")]
        [Description("有效点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(7, "EffectiveClickNum", "有效点击数", null, "bigint", 19, 0, false)]
        public virtual Int64 EffectiveClickNum
        {
            get { return _EffectiveClickNum; }
            set { if (OnPropertyChanging("EffectiveClickNum", value)) { _EffectiveClickNum = value; OnPropertyChanged("EffectiveClickNum"); } }
        }

        private Int64 _ApplicationCount;
        /// <summary>应用个数</summary>
        [DisplayName("应用个数")]
        [Description("应用个数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(8, "ApplicationCount", "应用个数", null, "bigint", 19, 0, false)]
        public virtual Int64 ApplicationCount
        {
            get { return _ApplicationCount; }
            set { if (OnPropertyChanging("ApplicationCount", value)) { _ApplicationCount = value; OnPropertyChanged("ApplicationCount"); } }
        }

        #endregion

        #region 获取/设置 字段值

        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields directly; names not listed, including the relation
            // properties, go to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "Sdkid": return _Sdkid;
                    case "StatisticsDate": return _StatisticsDate;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "EffectiveClickNum": return _EffectiveClickNum;
                    case "ApplicationCount": return _ApplicationCount;
                    default: return base[name];
                }
            }
            // Writes fields without OnPropertyChanging or OnPropertyChanged. Convert maps null to
            // 0 or DateTime.MinValue and throws on text it cannot parse, such as "abc" for an
            // Int64 column.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "Sdkid": _Sdkid = Convert.ToInt64(value); break;
                    case "StatisticsDate": _StatisticsDate = Convert.ToDateTime(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "EffectiveClickNum": _EffectiveClickNum = Convert.ToInt64(value); break;
                    case "ApplicationCount": _ApplicationCount = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            ///<summary>SDKID</summary>
            public static readonly Field Sdkid = FindByName("Sdkid");

            ///<summary>日期</summary>
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");

            ///<summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            ///<summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            ///<summary>有效点击数</summary>
            public static readonly Field EffectiveClickNum = FindByName("EffectiveClickNum");

            ///<summary>应用个数</summary>
            public static readonly Field ApplicationCount = FindByName("ApplicationCount");

            /// <summary>
            /// Resolves by property name against Meta.Table, so Sdkid is looked up under that name
            /// even though the bound column is named SDKID.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        #endregion
    }
}
