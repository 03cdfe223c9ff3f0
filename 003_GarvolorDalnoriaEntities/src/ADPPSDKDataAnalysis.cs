/*
 * Maps one row of the ADPPSDKDataAnalysis table onto an XCode entity: a provider ID, an SDK ID, an
 * analysis date, and request, show, click, terminal and income totals. Lookups by ID or by
 * provider use the entity cache while the row count is at most 5000, and query the database above
 * that. Two report methods build SQL text from a provider-name filter and a date range that
 * defaults to the last seven days. One returns per-provider sums as a DataTable. The other returns
 * matching rows, sorted by a caller order clause that CheckOrder screens first. Related provider
 * and SDK objects load lazily, once each.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using Garvolor.Framework.Common;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告平台SDK数据分析（平台）</summary>
    [Serializable]
    [DataObject]
    [Description("广告平台SDK数据分析（平台）")]
    [BindIndex("PK_ADPPSDKDATAANALYSIS", true, "ID")]
    [BindIndex("IX_ADPPSDKDataAnalysis_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ADPPSDKDataAnalysis", Description = "广告平台SDK数据分析（平台）", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPPSDKDataAnalysis : BaseDalnoriaEntity<ADPPSDKDataAnalysis>, IADPPSDKDataAnalysis
    {
        #region 对象操作
        /// <summary>
        /// The related object is cached here, outside serialization; only ADPlatformProviderID is
        /// persisted, and the getter reloads the object on demand.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // The Dirtys entry records that a load was already tried. A lookup that returns
                // null is therefore not repeated on later reads. An ID of 0 or less never triggers
                // a lookup, so the getter returns null unless a value was set directly.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Assigning here does not change ADPlatformProviderID, and does not clear the Dirtys
            // marker.
            set { _ADPlatformProvider = value; }
        }

        [NonSerialized]
        private Adppsdk _ADPPSDK;
        /// <summary>SDK信息</summary>
        [XmlIgnore]
        public Adppsdk ADPPSDK
        {
            get
            {
                // Works like the provider getter, with one difference: when Sdkid is positive but
                // no row is found, an empty Adppsdk is stored. After the first read, callers get a
                // non-null object rather than null.
                if (_ADPPSDK == null && Sdkid > 0 && !Dirtys.ContainsKey("ADPPSDK"))
                {
                    _ADPPSDK = Adppsdk.FindByID(Sdkid) ?? new Adppsdk();
                    Dirtys["ADPPSDK"] = true;
                }
                return _ADPPSDK;
            }
            // Setting the object leaves Sdkid unchanged; the two can differ until one is set to
            // match the other.
            set { _ADPPSDK = value; }
        }
        #endregion

        #region 扩展查询

        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPSDKDataAnalysis FindByID(Int64 id)
        {
            // Above 5000 rows the lookup goes straight to the database, so the whole table is not
            // held in the entity cache; at or below that count it is served from the cache.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商查找</summary>
        /// <param name="adplatformproviderid">广告平台商</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPSDKDataAnalysis> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Same threshold as FindByID. Under the threshold, the provider filter runs over the
            // cached entity list instead of the database.
            if (Meta.Count > 5000) return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 根据过滤条件构造查询
        /// </summary>
        private static String SearchWhere(String key)
        {
            // An empty or null key leaves the expression empty. The WhereExpression is returned
            // through its conversion to String.
            WhereExpression where = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);
            return where;
        }

        /// <summary>根据查询条件统计广告平台SDK数据并返回</summary>
        /// <param name="platformName">平台名称</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        public static DataTable SearchDataAnalysisByWhere(string platformName, string startDate,
            string endDate, string orderWhere = null)
        {
            // Joins each analysis row to its provider and groups by provider. The result has one
            // row per provider with SDKCount, the number of matching analysis rows, plus the
            // summed totals. The column aliases are the names callers read from the DataTable.
            StringBuilder sb = new StringBuilder();
            sb.Append(
                            @"  select ADPlatformProviderID,ap.PlatformName,COUNT(*) 'SDKCount',
                                SUM(ADRequestTotal) 'ADRequestTotal',
                                SUM(ADShowTotal) 'ADShowTotal',
                                SUM(ADClickTotal) 'ADClickTotal',
                                SUM(MobileTerminalTotal) 'MobileTerminalTotal',
                                SUM(IncomeTotalAmount) 'IncomeTotalAmount'
                                from ADPPSDKDataAnalysis sd,ADPlatformProvider ap
                                where sd.ADPlatformProviderID=ap.ID ");
            if (!string.IsNullOrEmpty(platformName))
            {
                // Matches any provider whose name contains the text. The value passes through
                // SafeSql before being placed between the quote characters.
                sb.AppendFormat(" and ap.PlatformName like '%{0}%' ", SafeSql(platformName));
            }

            // Both dates are parsed, and a string that does not parse falls back to a default:
            // seven days ago for the start, now for the end. For example, with an unparsable start
            // and a valid end, the range runs from seven days ago to the given end.
            if (!string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                //初始化日期转换
                var sDate = SafeCast.SafeCastDateTime(startDate, DateTime.Now.AddDays(-7));
                var eDate = SafeCast.SafeCastDateTime(endDate, DateTime.Now);

                // The parsed DateTime values are formatted with the current culture's default
                // format, time of day included, so the database must accept that format as a date
                // literal.
                sb.AppendFormat(" and {0} between '{1}' and '{2}' ",
                    _.AnalysisDate, sDate, eDate);
            }
            else if (string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                //初始化日期转换
                var eDate = SafeCast.SafeCastDateTime(endDate, DateTime.Now);

                // Only an end date was given, so there is no lower bound.
                sb.AppendFormat(" and {0} <= '{1}' ", _.AnalysisDate, eDate);
            }
            else if (!string.IsNullOrEmpty(startDate) && string.IsNullOrEmpty(endDate))
            {
                //初始化日期转换
                var sDate = SafeCast.SafeCastDateTime(startDate, DateTime.Now.AddDays(-7));

                // Only a start date was given, so there is no upper bound.
                sb.AppendFormat(" and {0} >= '{1}' ", _.AnalysisDate, sDate);
            }
            else
            {
                // With no dates at all, the range is the last seven days. ToShortDateString drops
                // the time, so the upper bound is the start of today's date.
                sb.AppendFormat(" and {0} between '{1}' and '{2}' ", _.AnalysisDate,
                    DateTime.Now.AddDays(-7).ToShortDateString(), DateTime.Now.ToShortDateString());
            }
            // The group by must list every non-aggregated select column; PlatformName is included
            // for that reason.
            sb.Append(@" group by ADPlatformProviderID,ap.PlatformName");
            // Meta.Query returns a DataSet, and the single SELECT fills its first table.
            return Meta.Query(sb.ToString()).Tables[0];
        }

        /// <summary>根据平台ID查询SDK详情</summary>
        public static EntityList<ADPPSDKDataAnalysis> SearchSDKDataDetailsByWhere(long platformId,
            string platformName, string startDate, string endDate, string orderWhere = null)
        {
            // The query starts with " 1=1 " so that every optional filter below can be appended as
            // " and ..." whether or not an earlier one was added.
            StringBuilder sb = new StringBuilder(" 1=1 ");

            if (platformId > 0)
            {
                // A platformId of 0 or less means no provider filter.
                sb.AppendFormat(" and {0}={1} ", _.ADPlatformProviderID, platformId);
            }
            if (!string.IsNullOrEmpty(platformName))
            {
                // The name filter is applied as a subquery on ADPlatformProvider, so it can be
                // combined with platformId; both must then match.
                sb.AppendFormat(" and {0} in (select ID from ADPlatformProvider where PlatformName like '%{1}%') ",
                    _.ADPlatformProviderID, SafeSql(platformName));
            }
            if (!string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                // Unlike SearchDataAnalysisByWhere, the date strings are not parsed here. They go
                // into the SQL as given after SafeSql, and the database interprets them.
                sb.AppendFormat(" and {0} between '{1}' and '{2}' ", _.AnalysisDate, SafeSql(startDate), SafeSql(endDate));
            }
            else if (string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                sb.AppendFormat(" and {0} <= '{1}' ", _.AnalysisDate, SafeSql(endDate));
            }
            else if (!string.IsNullOrEmpty(startDate) && string.IsNullOrEmpty(endDate))
            {
                sb.AppendFormat(" and {0} >= '{1}' ", _.AnalysisDate, SafeSql(startDate));
            }
            else
            {
                // This is the same seven-day default as the aggregate query, with the upper bound
                // at the start of today's date.
                sb.AppendFormat(" and {0} between '{1}' and '{2}' ", _.AnalysisDate,
                    DateTime.Now.AddDays(-7).ToShortDateString(), DateTime.Now.ToShortDateString());
            }
            // The order clause is used only if CheckOrder accepts it; otherwise null is passed and
            // no order is applied. The row arguments 0 and 0 request every matching row.
            return FindAll(sb.ToString(), CheckOrder(orderWhere), null, 0, 0);
        }

        /// <summary>排序子句只允许本表字段加可选的asc/desc</summary>
        private static String CheckOrder(String order)
        {
            // An empty or null order is returned unchanged, meaning no sorting.
            if (String.IsNullOrEmpty(order)) return order;
            // Each comma-separated item must be a field name optionally followed by one direction
            // word, and any bad item rejects the whole clause. For example, "AnalysisDate desc,
            // ID" passes. "AnalysisDate desc drop" splits into three words and is rejected.
            // "ID,,ADShowTotal" has an empty item and is rejected.
            foreach (var item in order.Split(','))
            {
                var parts = item.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2) return null;
                // Square brackets around the name are trimmed before lookup, so "[ID] DESC" is
                // accepted, with the direction matched case-insensitively. The original text,
                // brackets included, is what gets returned.
                if (Meta.Table.FindByName(parts[0].Trim('[', ']')) == null) return null;
                if (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase)
                    && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase)) return null;
            }
            return order;
        }
        #endregion

        #region 属性
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The value is stored and change notification raised only when OnPropertyChanging
            // returns true. Every generated property setter below follows this pattern.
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

        private DateTime _AnalysisDate;
        /// <summary>日期</summary>
        [DisplayName("日期")]
        [Description("日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(4, "AnalysisDate", "日期", null, "datetime", 3, 0, false)]
        public virtual DateTime AnalysisDate
        {
            get { return _AnalysisDate; }
            set { if (OnPropertyChanging("AnalysisDate", value)) { _AnalysisDate = value; OnPropertyChanged("AnalysisDate"); } }
        }

        private Int64 _ADRequestTotal;
        /// <summary>广告请求总数</summary>
        [DisplayName("广告请求总数")]
        [Description("广告请求总数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "ADRequestTotal", "广告请求总数", null, "bigint", 19, 0, false)]
        public virtual Int64 ADRequestTotal
        {
            get { return _ADRequestTotal; }
            set { if (OnPropertyChanging("ADRequestTotal", value)) { _ADRequestTotal = value; OnPropertyChanged("ADRequestTotal"); } }
        }

        private Int64 _ADShowTotal;
        /// <summary>广告展示总数</summary>
        [DisplayName("广告展示总数")]
        [Description("广告展示总数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "ADShowTotal", "广告展示总数", null, "bigint", 19, 0, false)]
        public virtual Int64 ADShowTotal
        {
            get { return _ADShowTotal; }
            set { if (OnPropertyChanging("ADShowTotal", value)) { _ADShowTotal = value; OnPropertyChanged("ADShowTotal"); } }
        }

        private Int64 _ADClickTotal;
        /// <summary>广告点击总数</summary>
        [DisplayName("广告点击总数")]
        [Description("广告点击总数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(7, "ADClickTotal", "广告点击总数", null, "bigint", 19, 0, false)]
        public virtual Int64 ADClickTotal
        {
            get { return _ADClickTotal; }
            set { if (OnPropertyChanging("ADClickTotal", value)) { _ADClickTotal = value; OnPropertyChanged("ADClickTotal"); } }
        }

        private Int64 _MobileTerminalTotal;
        /// <summary>移动终端总数</summary>
        [DisplayName("移动终端总数")]
        [Description("移动终端总数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(8, "MobileTerminalTotal", "移动终端总数", null, "bigint", 19, 0, false)]
        public virtual Int64 MobileTerminalTotal
        {
            get { return _MobileTerminalTotal; }
            set { if (OnPropertyChanging("MobileTerminalTotal", value)) { _MobileTerminalTotal = value; OnPropertyChanged("MobileTerminalTotal"); } }
        }

        /// <summary>
        /// Bound as decimal(18,5), so amounts carry five decimal places in the database.
        /// </summary>
        private Decimal _IncomeTotalAmount;
        /// <summary>收入总金额</summary>
        [DisplayName("收入总金额")]
        [Description("收入总金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(9, "IncomeTotalAmount", "收入总金额", null, "decimal", 18, 5, false)]
        public virtual Decimal IncomeTotalAmount
        {
            get { return _IncomeTotalAmount; }
            set { if (OnPropertyChanging("IncomeTotalAmount", value)) { _IncomeTotalAmount = value; OnPropertyChanged("IncomeTotalAmount"); } }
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
                // Names are matched case-sensitively against the property names. Anything else,
                // including a different casing, falls through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "Sdkid": return _Sdkid;
                    case "AnalysisDate": return _AnalysisDate;
                    case "ADRequestTotal": return _ADRequestTotal;
                    case "ADShowTotal": return _ADShowTotal;
                    case "ADClickTotal": return _ADClickTotal;
                    case "MobileTerminalTotal": return _MobileTerminalTotal;
                    case "IncomeTotalAmount": return _IncomeTotalAmount;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // These assignments write the backing fields directly, without
                    // OnPropertyChanging or OnPropertyChanged, so no change is recorded for them.
                    // Convert turns a null value into 0, or into DateTime.MinValue for the date,
                    // and throws on an unconvertible one.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "Sdkid": _Sdkid = Convert.ToInt64(value); break;
                    case "AnalysisDate": _AnalysisDate = Convert.ToDateTime(value); break;
                    case "ADRequestTotal": _ADRequestTotal = Convert.ToInt64(value); break;
                    case "ADShowTotal": _ADShowTotal = Convert.ToInt64(value); break;
                    case "ADClickTotal": _ADClickTotal = Convert.ToInt64(value); break;
                    case "MobileTerminalTotal": _MobileTerminalTotal = Convert.ToInt64(value); break;
                    case "IncomeTotalAmount": _IncomeTotalAmount = Convert.ToDecimal(value); break;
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

            /// <summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            /// <summary>SDKID</summary>
            public static readonly Field Sdkid = FindByName("Sdkid");

            /// <summary>日期</summary>
            public static readonly Field AnalysisDate = FindByName("AnalysisDate");

            /// <summary>广告请求总数</summary>
            public static readonly Field ADRequestTotal = FindByName("ADRequestTotal");

            /// <summary>广告展示总数</summary>
            public static readonly Field ADShowTotal = FindByName("ADShowTotal");

            /// <summary>广告点击总数</summary>
            public static readonly Field ADClickTotal = FindByName("ADClickTotal");

            /// <summary>移动终端总数</summary>
            public static readonly Field MobileTerminalTotal = FindByName("MobileTerminalTotal");

            /// <summary>收入总金额</summary>
            public static readonly Field IncomeTotalAmount = FindByName("IncomeTotalAmount");

            /// <summary>
            /// The Field objects are resolved from the table metadata once, when this nested class
            /// is first used, and the query methods above use them to name columns.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
