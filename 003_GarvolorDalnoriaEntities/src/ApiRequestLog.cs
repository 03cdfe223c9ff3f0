/*
 * Maps one request-log row to an entity through XCode attributes, and adds lookups plus a paged,
 * filtered search. FindByID and FindAllByADPlatformProviderID search the in-memory entity cache
 * while the table holds at most 5000 rows, and query the database above that. Search first reduces
 * the caller's sort text with CheckOrderClause. It then uses the same SearchWhere conditions
 * twice: once through SearchCount to get the page count, and once to fetch the requested page.
 * SearchWhere passes every numeric filter through SqlNumber and every text filter through SafeSql
 * before writing it into the SQL string. The nested _ class supplies the field metadata that the
 * conditions and lookups use.
 */
using System;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.ASS.Common;
using System.Xml.Serialization;
using XCode;
using System.Text;
using System.ComponentModel;
using XCode.Configuration;
using System.Linq;
using XCode.DataAccessLayer;


namespace Garvolor.Dalnoria.Entities
{
    /// <summary>日志-请求日志</summary>
    [Serializable]
    [DataObject]
    [Description("日志-请求日志")]
    [BindIndex("PK_APIREQUESTLOG", true, "ID")]
    [BindIndex("IX_ApiRequestLog_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindTable("ApiRequestLog", Description = "日志-请求日志", ConnName = "MASPBiz", DbType=DatabaseType.SqlServer)]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    public class ApiRequestLog : BaseDalnoriaEntity<ApiRequestLog>, IApiRequestLog
    {
        #region 对象操作
        /// <summary>
        /// Holds the provider loaded on the first read of ADPlatformProvider. It is NonSerialized,
        /// so binary serialization of a log carries only ADPlatformProviderID and not the related
        /// entity.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商登录名</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // Loads at most once. A positive ID is required, and the Dirtys entry set below
                // records that a load was tried, so a lookup that found nothing is not repeated on
                // every read. An ID of 0 or less always yields null without any query.
                if ((_ADPlatformProvider == null) && (ADPlatformProviderID > 0) && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    // Looks the provider up by the stored foreign key; the result can be null if
                    // no provider has that ID.
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    // Set even when the lookup returned null; this flag, not the field, is what
                    // prevents a second query.
                    Dirtys["ADPlatformProvider"] = true;
                }
                // Null when the ID is not positive, or when the earlier lookup found no provider.
                return _ADPlatformProvider;
            }
            // Assigning replaces only the cached object and leaves ADPlatformProviderID as it was,
            // so the two can differ until one is set to match.
            set { _ADPlatformProvider = value; }
        }


        #endregion
        
        #region 扩展查询

            /// <summary>根据ID查询单条数据</summary>
            /// <param name="id">编号</param>
            /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ApiRequestLog FindByID(Int64 id)
        {
            // Above 5000 rows the database is queried directly; at or below that, the whole-table
            // entity cache is searched in memory. For example, with 4000 rows the cached list is
            // scanned, and with 6000 rows a single query by ID is sent.
            if (Meta.Count > 5000)
            {
                // Matches on the primary-key field taken from the _ metadata.
                return Find(ApiRequestLog._.ID, id);
            }

            // Searches the cached list by the ID field instead of querying the database.
            return Meta.Cache.Entities.Find(ApiRequestLog._.ID, id);
        }

            /// <summary>根据广告平台商登录名查询数据</summary>
            /// <param name="adplatformproviderid">广告平台商登录名</param>
            /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ApiRequestLog> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 5000-row threshold as FindByID, so both lookups switch between cache
            // and database at the same table size.
            if (Meta.Count > 5000)
            {
                // Database path on ADPlatformProviderID, the column covered by the class's
                // non-unique index IX_ApiRequestLog_ADPlatformProviderID.
                return FindAll(ApiRequestLog._.ADPlatformProviderID, adplatformproviderid);
            }

            // Cache path: filters the cached list in memory and returns every log that carries
            // this provider ID.
            return Meta.Cache.Entities.FindAll(ApiRequestLog._.ADPlatformProviderID, adplatformproviderid);
        }
        
        #endregion
        
        #region 高级查询

            /// <summary>高级查询</summary>
            /// <param name="SDKSystemType"></param>
            /// <param name="MobileNetWorkType"></param>
            /// <param name="SDKDisplayType"></param>
            /// <param name="ShowType"></param>
            /// <param name="BillingType"></param>
            /// <param name="selectOperation"></param>
            /// <param name="txtSearchWhere"></param>
            /// <param name="txtOperationTimeStart"></param>
            /// <param name="txtOperationTimeEnd"></param>
            /// <param name="orderClause">排序，不带Order By</param>
            /// <param name="totalPageCount"></param>
            /// <param name="pageIndex">页索引，0表示全部</param>
            /// <param name="pageSize">页大小</param>
            /// <returns>实体集</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<ApiRequestLog> Search(String SDKSystemType, String MobileNetWorkType, String SDKDisplayType, String ShowType, String BillingType, String selectOperation, String txtSearchWhere, String txtOperationTimeStart, String txtOperationTimeEnd, String orderClause, ref Int32 totalPageCount, Int32 pageIndex = 1, Int32 pageSize = 1)
        {
             // Starts with an empty list so there is always a value to return; the query result
             // replaces it below.
             EntityList<ApiRequestLog> tlist = new EntityList<ApiRequestLog>();
            try
            {
                // Reduces the caller's sort text to verified column names and ASC/DESC; anything
                // that cannot be verified comes back as null.
                orderClause = CheckOrderClause(orderClause);
                // Null or empty, whether passed in or produced by a rejected clause, falls back to
                // newest records first.
                if (string.IsNullOrEmpty(orderClause))
                {
                    orderClause = _.RecordTime + " DESC";
                }
                // Counts with exactly the same filter arguments as the page query, so the page
                // count covers the rows that can be paged through. GetPageCount receives that
                // total and pageSize.
                totalPageCount = GetPageCount(SearchCount(SDKSystemType, MobileNetWorkType, SDKDisplayType, ShowType, BillingType, selectOperation, txtSearchWhere, txtOperationTimeStart, txtOperationTimeEnd, null, 0, 0), pageSize);
                // Skips (pageIndex - 1) * pageSize rows and takes pageSize rows. For pageIndex 3
                // and pageSize 20, the query skips 40 rows and returns the next 20 in orderClause
                // order. The WHERE string is built a second time here from the same arguments.
                tlist = FindAll(SearchWhere(SDKSystemType, MobileNetWorkType, SDKDisplayType, ShowType, BillingType, selectOperation, txtSearchWhere, txtOperationTimeStart, txtOperationTimeEnd), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // Ensures callers get a non-null list even if FindAll yields null.
                if (tlist == null)
                {
                    tlist = new EntityList<ApiRequestLog>();
                }
            }
            catch (Exception ex)
            {
                // Any exception from counting or fetching reaches the caller with no partial list.
                // Because totalPageCount is a ref parameter set before the fetch, it may already
                // hold the new count.
                throw ex;
            }

            return  tlist;
        }
        /// <summary>高级查询</summary>
        /// <param name="SDKSystemType"></param>
        /// <param name="MobileNetWorkType"></param>
        /// <param name="SDKDisplayType"></param>
        /// <param name="ShowType"></param>
        /// <param name="BillingType"></param>
        /// <param name="selectOperation"></param>
        /// <param name="txtSearchWhere"></param>
        /// <param name="txtOperationTimeStart"></param>
        /// <param name="txtOperationTimeEnd"></param>
        /// <param name="orderClause">排序，不带Order By</param>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <returns>实体集</returns>
        public static int SearchCount(String SDKSystemType, String MobileNetWorkType, String SDKDisplayType, String ShowType, String BillingType, String selectOperation, String txtSearchWhere, String txtOperationTimeStart, String txtOperationTimeEnd, String orderClause, Int32 startRowIndex, Int32 maximumRows)
        {
            // Counts every row matching the WHERE string that Search uses, with no ordering or
            // paging, so the total spans all pages.
            return FindCount(SearchWhere(SDKSystemType, MobileNetWorkType, SDKDisplayType, ShowType, BillingType, selectOperation, txtSearchWhere, txtOperationTimeStart, txtOperationTimeEnd) ,null, null, 0, 0);
        }
        
        /// <summary>封装查询条件（拷贝自高级查询）</summary>
        /// <param name="SDKSystemType"></param>
        /// <param name="MobileNetWorkType"></param>
        /// <param name="SDKDisplayType"></param>
        /// <param name="ShowType"></param>
        /// <param name="BillingType"></param>
        /// <param name="selectOperation"></param>
        /// <param name="txtSearchWhere"></param>
        /// <param name="txtOperationTimeStart"></param>
        /// <param name="txtOperationTimeEnd"></param>
        /// <returns></returns>
        private static String SearchWhere(String SDKSystemType, String MobileNetWorkType, String SDKDisplayType, String ShowType, String BillingType, String selectOperation, String txtSearchWhere, String txtOperationTimeStart, String txtOperationTimeEnd)
        {
            StringBuilder sb = new StringBuilder();
            // An always-true start lets every filter below be appended with a leading AND, and it
            // still yields a valid condition when no filter applies.
            sb.Append(" 1=1");
            #region 计量日期

            // When both bounds are given they form one BETWEEN range. Otherwise whichever single
            // bound is present is applied alone, and with neither bound no date condition is
            // added.
            if (!string.IsNullOrEmpty(txtOperationTimeStart) && !string.IsNullOrEmpty(txtOperationTimeEnd))
            {
                // The end value is parsed to a DateTime and moved forward one day, so records from
                // anywhere on the end day fall inside the range. An end of midnight on day D
                // becomes midnight on D+1. BETWEEN includes both bounds, so a record stamped
                // exactly at that later midnight also matches.
                sb.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", _.RecordTime, FormatDateTime(txtOperationTimeStart), FormatDateTime(SafeCast.SafeCastDateTime(txtOperationTimeEnd).AddDays(1)));
            }
            else
            {
                if (!string.IsNullOrEmpty(txtOperationTimeStart))
                {
                    // Start bound only: an inclusive lower limit on RecordTime, passed to
                    // FormatDateTime as given.
                    sb.AppendFormat(" AND {0}>='{1}'", _.RecordTime, FormatDateTime(txtOperationTimeStart));
                }
                else if (!string.IsNullOrEmpty(txtOperationTimeEnd))
                {
                    // End bound only: the same one-day shift as in the range case, so the whole
                    // end day is included, and <= keeps the shifted bound inclusive.
                    sb.AppendFormat(" AND {0}<='{1}'", _.RecordTime, FormatDateTime(SafeCast.SafeCastDateTime(txtOperationTimeEnd).AddDays(1)));
                }
            }

            #endregion
            #region 创建人员

            // Each numeric filter below follows one rule: null, empty or the literal "-1" adds
            // nothing, and any other value is compared for equality after SqlNumber.
            if (!string.IsNullOrEmpty(SDKSystemType))
            {
                if (!SDKSystemType.Equals("-1"))
                {
                    // SDKSystemType filters OperaSystemID. A non-numeric value becomes NULL, and
                    // under SQL Server's default null handling "= NULL" is true for no row. So
                    // such a filter, for example "abc", returns no rows instead of being skipped.
                    sb.AppendFormat(" AND {0}={1}", _.OperaSystemID, SqlNumber(SDKSystemType));
                }
            }
            #endregion
            #region 广告点胶阀门类型

            if (!string.IsNullOrEmpty(SDKDisplayType))
            {
                if (!SDKDisplayType.Equals("-1"))
                {
                    // SDKDisplayType filters ADTypeID, with the same NULL outcome for non-numeric
                    // input.
                    sb.AppendFormat(" AND {0}={1}", _.ADTypeID, SqlNumber(SDKDisplayType));
                }
            }
            #endregion
            #region 控制点胶阀门类型

            if (!string.IsNullOrEmpty(ShowType))
            {
                if (!ShowType.Equals("-1"))
                {
                    // ShowType filters ShowTypeID.
                    sb.AppendFormat(" AND {0}={1}", _.ShowTypeID, SqlNumber(ShowType));
                }
            }
            #endregion
            #region 单据点胶阀门类型

            if (!string.IsNullOrEmpty(BillingType))
            {
                if (!BillingType.Equals("-1"))
                {
                    // BillingType filters BillTypeID.
                    sb.AppendFormat(" AND {0}={1}", _.BillTypeID, SqlNumber(BillingType));
                }
            }
            #endregion
            #region 运营商

            if (!string.IsNullOrEmpty(MobileNetWorkType))
            {
                if (!MobileNetWorkType.Equals("-1"))
                {
                    // MobileNetWorkType filters the IsPid field, whose column is bound as ISPID.
                    sb.AppendFormat(" AND {0}={1}", _.IsPid, SqlNumber(MobileNetWorkType));
                }
            }
            #endregion
            #region 模糊检索选择操作

            // The free-text value applies only to the field that selectOperation names. An empty
            // choice or "-1" skips it, and a value not listed in the switch adds no condition at
            // all.
            if (!string.IsNullOrEmpty(selectOperation) && !selectOperation.Equals("-1"))
            {
                switch (selectOperation)
                {
                    case "OnlyKey":
                        // Exact text match on OnlyKey; the search text goes through SafeSql and is
                        // then quoted.
                        sb.AppendFormat(" AND {0} = '{1}'", _.OnlyKey, SafeSql(txtSearchWhere));
                        break;
                    case "ADPlatformProviderName":
                        // Substring match: the text is wrapped in % on both sides, so "abc"
                        // matches any provider name that contains abc.
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.ADPlatformProviderName, SafeSql(txtSearchWhere));
                        break;
                    case "Adid":
                        // Numeric match on Adid. Non-numeric text becomes NULL and matches
                        // nothing, as with the type filters.
                        sb.AppendFormat(" AND {0} = {1}", _.Adid, SqlNumber(txtSearchWhere));
                        break;
                    case "ADName":
                        // Substring match on the ad name.
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.ADName, SafeSql(txtSearchWhere));
                        break;
                    case "ApplicationID":
                        // Numeric match on ApplicationID, with the same NULL outcome for
                        // non-numeric text.
                        sb.AppendFormat(" AND {0} = {1}", _.ApplicationID, SqlNumber(txtSearchWhere));
                        break;
                    case "MobilePhoneBrandName":
                        // Substring match on the phone brand name.
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.MobilePhoneBrandName, SafeSql(txtSearchWhere));
                        break;
                    case "MobileModel":
                        // Substring match on the device model.
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.MobileModel, SafeSql(txtSearchWhere));
                        break;
                    case "IPAddress":
                        // The IP address must match exactly; a partial address finds nothing.
                        sb.AppendFormat(" AND {0} = '{1}'", _.IPAddress, SafeSql(txtSearchWhere));
                        break;
                    case "SDKVersionNumber":
                        // The version number is compared as exact text, so the string must match
                        // as stored.
                        sb.AppendFormat(" AND {0} = '{1}'", _.SDKVersionNumber, SafeSql(txtSearchWhere));
                        break;
                }
            }
            #endregion
            // The result is a condition without the WHERE keyword; FindAll and FindCount receive
            // it as their where argument.
            return sb.ToString();
        }

        /// <summary>数值条件：非数字时返回NULL</summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static String SqlNumber(String value)
        {
            Int64 number;
            // Parses as a 64-bit integer and writes back the parsed number, so only a plain
            // integer reaches the SQL. " 7" gives "7", while "1.5", an empty string, null or a
            // value beyond the Int64 range gives the SQL literal NULL.
            return Int64.TryParse(value, out number) ? number.ToString() : "NULL";
        }

        /// <summary>排序条件：只接受本表字段及ASC/DESC，否则返回NULL</summary>
        /// <param name="orderClause"></param>
        /// <returns></returns>
        private static String CheckOrderClause(String orderClause)
        {
            // Null or empty passes straight through, and Search then applies its default sort.
            if (string.IsNullOrEmpty(orderClause)) return orderClause;
            StringBuilder sb = new StringBuilder();
            // Every comma-separated item is checked. One bad item rejects the whole clause rather
            // than being dropped on its own.
            foreach (String item in orderClause.Split(','))
            {
                // Splits on spaces and tabs and drops empty entries. "ID   DESC" gives two tokens,
                // and the empty tail of "ID," gives none.
                String[] tokens = item.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Accepts only a name, or a name plus a direction. No tokens, or more than two as
                // in "ID DESC X", returns null.
                if (tokens.Length == 0 || tokens.Length > 2) return null;
                // Surrounding square brackets are removed, so "[RecordTime]" is looked up as
                // RecordTime.
                String name = tokens[0].Trim('[', ']');
                // A name made only of brackets, such as "[]", is rejected.
                if (name.Length == 0) return null;
                // Only names that the table metadata knows are accepted; an unknown name rejects
                // the clause.
                Field field = Meta.Table.FindByName(name);
                if (field == null) return null;
                // The direction is compared ignoring case, so "desc" passes but "down" rejects the
                // clause.
                if (tokens.Length == 2 && !tokens[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return null;
                if (sb.Length > 0) sb.Append(",");
                // Writes the column name from the metadata, not the caller's text, so
                // "[RecordTime] desc, ID" becomes "RecordTime DESC,ID".
                sb.Append(field.ColumnName);
                // The direction is written in upper case. An item with no direction gets none, and
                // the database default order applies to it.
                if (tokens.Length == 2) sb.Append(" ").Append(tokens[1].ToUpperInvariant());
            }
            return sb.ToString();
        }

        #endregion

        #region 属性
        /// <summary>
        /// Primary key: the metadata marks it as key and identity, it is not nullable, and
        /// PK_APIREQUESTLOG indexes it as unique.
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
            // Every setter follows this pattern: the value is stored and the change raised only
            // when OnPropertyChanging returns true, so a refused change keeps the old value.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Not nullable in the metadata; the search compares it as exact text when selectOperation
        /// is OnlyKey.
        /// </summary>
        private String _OnlyKey;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "OnlyKey", "创建时间", null, "nvarchar(100)", 0, 0, true)]
        public virtual String OnlyKey
        {
            get { return _OnlyKey; }
            set { if (OnPropertyChanging("OnlyKey", value)) { _OnlyKey = value; OnPropertyChanged("OnlyKey"); } }
        }

        /// <summary>
        /// Target of the SDKSystemType filter in SearchWhere.
        /// </summary>
        private Int64 _OperaSystemID;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "OperaSystemID", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OperaSystemID
        {
            get { return _OperaSystemID; }
            set { if (OnPropertyChanging("OperaSystemID", value)) { _OperaSystemID = value; OnPropertyChanged("OperaSystemID"); } }
        }

        private String _OperaSystemName;
        /// <summary>歌剧系统角色名称</summary>
        [DisplayName("歌剧系统角色名称")]
        [Description("歌剧系统角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "OperaSystemName", "歌剧系统角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String OperaSystemName
        {
            get { return _OperaSystemName; }
            set { if (OnPropertyChanging("OperaSystemName", value)) { _OperaSystemName = value; OnPropertyChanged("OperaSystemName"); } }
        }

        /// <summary>
        /// Foreign key read by the ADPlatformProvider property and by
        /// FindAllByADPlatformProviderID. In the property, values of 0 or less count as no
        /// provider.
        /// </summary>
        private Int64 _ADPlatformProviderID;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "ADPlatformProviderID", "创建者名称", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID
        {
            get { return _ADPlatformProviderID; }
            set { if (OnPropertyChanging("ADPlatformProviderID", value)) { _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID"); } }
        }

        /// <summary>
        /// Name text stored on the log itself, so the provider-name search matches this column
        /// directly.
        /// </summary>
        private String _ADPlatformProviderName;
        /// <summary>广告平台商登录名</summary>
        [DisplayName("广告平台商登录名")]
        [Description("广告平台商登录名")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(6, "ADPlatformProviderName", "广告平台商登录名", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ADPlatformProviderName
        {
            get { return _ADPlatformProviderName; }
            set { if (OnPropertyChanging("ADPlatformProviderName", value)) { _ADPlatformProviderName = value; OnPropertyChanged("ADPlatformProviderName"); } }
        }

        /// <summary>
        /// The property is named Adid but its column is bound as ADID; the conditions take the name
        /// from the field metadata.
        /// </summary>
        private Int64 _Adid;
        /// <summary>绑定广告</summary>
        [DisplayName("绑定广告")]
        [Description("绑定广告")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(7, "ADID", "绑定广告", null, "bigint", 19, 0, false)]
        public virtual Int64 Adid
        {
            get { return _Adid; }
            set { if (OnPropertyChanging("Adid", value)) { _Adid = value; OnPropertyChanged("Adid"); } }
        }

        /// <summary>
        /// Searched by substring when selectOperation is ADName.
        /// </summary>
        private String _ADName;
        /// <summary>广告名称</summary>
        [DisplayName("广告名称")]
        [Description("广告名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(8, "ADName", "广告名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ADName
        {
            get { return _ADName; }
            set { if (OnPropertyChanging("ADName", value)) { _ADName = value; OnPropertyChanged("ADName"); } }
        }

        /// <summary>
        /// Compared as a number when selectOperation is ApplicationID.
        /// </summary>
        private Int64 _ApplicationID;
        /// <summary>自动ID1:为系统管理应用</summary>
        [DisplayName("自动ID1:为系统管理应用")]
        [Description("自动ID1:为系统管理应用")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(9, "ApplicationID", "自动ID1:为系统管理应用", null, "bigint", 19, 0, false)]
        public virtual Int64 ApplicationID
        {
            get { return _ApplicationID; }
            set { if (OnPropertyChanging("ApplicationID", value)) { _ApplicationID = value; OnPropertyChanged("ApplicationID"); } }
        }

        private Int64 _MobilePhoneBrandID;
        /// <summary>电话负责人联系电话操作品牌编号</summary>
        [DisplayName("电话负责人联系电话操作品牌编号")]
        [Description("电话负责人联系电话操作品牌编号")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(10, "MobilePhoneBrandID", "电话负责人联系电话操作品牌编号", null, "bigint", 19, 0, false)]
        public virtual Int64 MobilePhoneBrandID
        {
            get { return _MobilePhoneBrandID; }
            set { if (OnPropertyChanging("MobilePhoneBrandID", value)) { _MobilePhoneBrandID = value; OnPropertyChanged("MobilePhoneBrandID"); } }
        }

        /// <summary>
        /// Searched by substring when selectOperation is MobilePhoneBrandName.
        /// </summary>
        private String _MobilePhoneBrandName;
        /// <summary>电话负责人联系电话操作品牌角色名称</summary>
        [DisplayName("电话负责人联系电话操作品牌角色名称")]
        [Description("电话负责人联系电话操作品牌角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(11, "MobilePhoneBrandName", "电话负责人联系电话操作品牌角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String MobilePhoneBrandName
        {
            get { return _MobilePhoneBrandName; }
            set { if (OnPropertyChanging("MobilePhoneBrandName", value)) { _MobilePhoneBrandName = value; OnPropertyChanged("MobilePhoneBrandName"); } }
        }

        /// <summary>
        /// Searched by substring when selectOperation is MobileModel.
        /// </summary>
        private String _MobileModel;
        /// <summary>电话混合管型号</summary>
        [DisplayName("电话混合管型号")]
        [Description("电话混合管型号")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(12, "MobileModel", "电话混合管型号", null, "nvarchar(100)", 0, 0, true)]
        public virtual String MobileModel
        {
            get { return _MobileModel; }
            set { if (OnPropertyChanging("MobileModel", value)) { _MobileModel = value; OnPropertyChanged("MobileModel"); } }
        }

        /// <summary>
        /// Text of up to 100 characters, matched by exact equality in the search.
        /// </summary>
        private String _IPAddress;
        /// <summary>地址地址</summary>
        [DisplayName("地址地址")]
        [Description("地址地址")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(13, "IPAddress", "地址地址", null, "nvarchar(100)", 0, 0, true)]
        public virtual String IPAddress
        {
            get { return _IPAddress; }
            set { if (OnPropertyChanging("IPAddress", value)) { _IPAddress = value; OnPropertyChanged("IPAddress"); } }
        }

        /// <summary>
        /// Drives both the date-range filter and the default newest-first sort in Search.
        /// </summary>
        private DateTime _RecordTime;
        /// <summary>计量时间</summary>
        [DisplayName("计量时间")]
        [Description("计量时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(14, "RecordTime", "计量时间", null, "datetime", 3, 0, false)]
        public virtual DateTime RecordTime
        {
            get { return _RecordTime; }
            set { if (OnPropertyChanging("RecordTime", value)) { _RecordTime = value; OnPropertyChanged("RecordTime"); } }
        }

        private Int64 _SDKVersionID;
        /// <summary>InnoDBfree:29696kB编译版本编号</summary>
        [DisplayName("InnoDBfree:29696kB编译版本编号")]
        [Description("InnoDBfree:29696kB编译版本编号")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(15, "SDKVersionID", "InnoDBfree:29696kB编译版本编号", null, "bigint", 19, 0, false)]
        public virtual Int64 SDKVersionID
        {
            get { return _SDKVersionID; }
            set { if (OnPropertyChanging("SDKVersionID", value)) { _SDKVersionID = value; OnPropertyChanged("SDKVersionID"); } }
        }

        /// <summary>
        /// Searched as exact text, not as a numeric version.
        /// </summary>
        private String _SDKVersionNumber;
        /// <summary>SDK版本号</summary>
        [DisplayName("SDK版本号")]
        [Description("SDK版本号")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(16, "SDKVersionNumber", "SDK版本号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SDKVersionNumber
        {
            get { return _SDKVersionNumber; }
            set { if (OnPropertyChanging("SDKVersionNumber", value)) { _SDKVersionNumber = value; OnPropertyChanged("SDKVersionNumber"); } }
        }

        /// <summary>
        /// Target of the SDKDisplayType filter.
        /// </summary>
        private Int64 _ADTypeID;
        /// <summary>广告点胶阀门类型编号</summary>
        [DisplayName("广告点胶阀门类型编号")]
        [Description("广告点胶阀门类型编号")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(17, "ADTypeID", "广告点胶阀门类型编号", null, "bigint", 19, 0, false)]
        public virtual Int64 ADTypeID
        {
            get { return _ADTypeID; }
            set { if (OnPropertyChanging("ADTypeID", value)) { _ADTypeID = value; OnPropertyChanged("ADTypeID"); } }
        }

        private String _ADTypeName;
        /// <summary>广告点胶阀门类型角色名称</summary>
        [DisplayName("广告点胶阀门类型角色名称")]
        [Description("广告点胶阀门类型角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(18, "ADTypeName", "广告点胶阀门类型角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADTypeName
        {
            get { return _ADTypeName; }
            set { if (OnPropertyChanging("ADTypeName", value)) { _ADTypeName = value; OnPropertyChanged("ADTypeName"); } }
        }

        /// <summary>
        /// Target of the ShowType filter.
        /// </summary>
        private Int64 _ShowTypeID;
        /// <summary>??????点胶阀门类型编号</summary>
        [DisplayName("??????点胶阀门类型编号")]
        [Description("??????点胶阀门类型编号")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(19, "ShowTypeID", "??????点胶阀门类型编号", null, "bigint", 19, 0, false)]
        public virtual Int64 ShowTypeID
        {
            get { return _ShowTypeID; }
            set { if (OnPropertyChanging("ShowTypeID", value)) { _ShowTypeID = value; OnPropertyChanged("ShowTypeID"); } }
        }

        private String _ShowTypeName;
        /// <summary>??????点胶阀门类型角色名称</summary>
        [DisplayName("??????点胶阀门类型角色名称")]
        [Description("??????点胶阀门类型角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(20, "ShowTypeName", "??????点胶阀门类型角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ShowTypeName
        {
            get { return _ShowTypeName; }
            set { if (OnPropertyChanging("ShowTypeName", value)) { _ShowTypeName = value; OnPropertyChanged("ShowTypeName"); } }
        }

        /// <summary>
        /// Target of the BillingType filter.
        /// </summary>
        private Int64 _BillTypeID;
        /// <summary>单据类型ID</summary>
        [DisplayName("单据类型ID")]
        [Description("单据类型ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(21, "BillTypeID", "单据类型ID", null, "bigint", 19, 0, false)]
        public virtual Int64 BillTypeID
        {
            get { return _BillTypeID; }
            set { if (OnPropertyChanging("BillTypeID", value)) { _BillTypeID = value; OnPropertyChanged("BillTypeID"); } }
        }

        private String _BillTypeName;
        /// <summary>单据点胶阀门类型角色名称</summary>
        [DisplayName("单据点胶阀门类型角色名称")]
        [Description("单据点胶阀门类型角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(22, "BillTypeName", "单据点胶阀门类型角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String BillTypeName
        {
            get { return _BillTypeName; }
            set { if (OnPropertyChanging("BillTypeName", value)) { _BillTypeName = value; OnPropertyChanged("BillTypeName"); } }
        }

        /// <summary>
        /// Property IsPid is bound to column ISPID and is the target of the MobileNetWorkType
        /// filter.
        /// </summary>
        private Int64 _IsPid;
        /// <summary>运营商ID</summary>
        [DisplayName("运营商ID")]
        [Description("运营商ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(23, "ISPID", "运营商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 IsPid
        {
            get { return _IsPid; }
            set { if (OnPropertyChanging("IsPid", value)) { _IsPid = value; OnPropertyChanged("IsPid"); } }
        }

        private String _ISPName;
        /// <summary>完整运营商名称</summary>
        [DisplayName("完整运营商名称")]
        [Description("完整运营商名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(24, "ISPName", "完整运营商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ISPName
        {
            get { return _ISPName; }
            set { if (OnPropertyChanging("ISPName", value)) { _ISPName = value; OnPropertyChanged("ISPName"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields directly by property name, with no change tracking. Names
            // are matched case-sensitively, so "id" falls through to the base indexer.
            get
            {
                switch (name)
                {
                    // Values come back boxed, so callers receive Int64, String or DateTime
                    // objects.
                    case "ID": return _ID;
                    case "OnlyKey": return _OnlyKey;
                    case "OperaSystemID": return _OperaSystemID;
                    case "OperaSystemName": return _OperaSystemName;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "ADPlatformProviderName": return _ADPlatformProviderName;
                    case "Adid": return _Adid;
                    case "ADName": return _ADName;
                    case "ApplicationID": return _ApplicationID;
                    case "MobilePhoneBrandID": return _MobilePhoneBrandID;
                    case "MobilePhoneBrandName": return _MobilePhoneBrandName;
                    case "MobileModel": return _MobileModel;
                    case "IPAddress": return _IPAddress;
                    case "RecordTime": return _RecordTime;
                    case "SDKVersionID": return _SDKVersionID;
                    case "SDKVersionNumber": return _SDKVersionNumber;
                    case "ADTypeID": return _ADTypeID;
                    case "ADTypeName": return _ADTypeName;
                    case "ShowTypeID": return _ShowTypeID;
                    case "ShowTypeName": return _ShowTypeName;
                    case "BillTypeID": return _BillTypeID;
                    case "BillTypeName": return _BillTypeName;
                    case "IsPid": return _IsPid;
                    case "ISPName": return _ISPName;
                    // Any other name, including ADPlatformProvider, is handled by the base
                    // indexer.
                    default: return base[name];
                }
            }
            // Writes the backing fields directly with Convert, without calling OnPropertyChanging
            // or OnPropertyChanged. A null value becomes 0 for Int64 fields, an empty string for
            // text fields and DateTime.MinValue for RecordTime.
            set
            {
                switch (name)
                {
                    // A value that cannot be converted, such as the string "x" for an Int64 field,
                    // makes Convert throw and leaves the field unchanged.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "OnlyKey": _OnlyKey = Convert.ToString(value); break;
                    case "OperaSystemID": _OperaSystemID = Convert.ToInt64(value); break;
                    case "OperaSystemName": _OperaSystemName = Convert.ToString(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderName": _ADPlatformProviderName = Convert.ToString(value); break;
                    case "Adid": _Adid = Convert.ToInt64(value); break;
                    case "ADName": _ADName = Convert.ToString(value); break;
                    case "ApplicationID": _ApplicationID = Convert.ToInt64(value); break;
                    case "MobilePhoneBrandID": _MobilePhoneBrandID = Convert.ToInt64(value); break;
                    case "MobilePhoneBrandName": _MobilePhoneBrandName = Convert.ToString(value); break;
                    case "MobileModel": _MobileModel = Convert.ToString(value); break;
                    case "IPAddress": _IPAddress = Convert.ToString(value); break;
                    // A string value is parsed by Convert.ToDateTime using the current culture's
                    // date format.
                    case "RecordTime": _RecordTime = Convert.ToDateTime(value); break;
                    case "SDKVersionID": _SDKVersionID = Convert.ToInt64(value); break;
                    case "SDKVersionNumber": _SDKVersionNumber = Convert.ToString(value); break;
                    case "ADTypeID": _ADTypeID = Convert.ToInt64(value); break;
                    case "ADTypeName": _ADTypeName = Convert.ToString(value); break;
                    case "ShowTypeID": _ShowTypeID = Convert.ToInt64(value); break;
                    case "ShowTypeName": _ShowTypeName = Convert.ToString(value); break;
                    case "BillTypeID": _BillTypeID = Convert.ToInt64(value); break;
                    case "BillTypeName": _BillTypeName = Convert.ToString(value); break;
                    case "IsPid": _IsPid = Convert.ToInt64(value); break;
                    case "ISPName": _ISPName = Convert.ToString(value); break;
                    // Names not listed here are passed on to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得ApiRequestLog字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves each Field once, from the table metadata, when the nested class is first
            /// initialised; all the static fields below are filled this way.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");
            
            /// <summary>创建时间</summary>
            public static readonly Field OnlyKey = FindByName("OnlyKey");
            
            /// <summary>创建者ID</summary>
            public static readonly Field OperaSystemID = FindByName("OperaSystemID");
            
            /// <summary>歌剧系统角色名称</summary>
            public static readonly Field OperaSystemName = FindByName("OperaSystemName");
            
            /// <summary>创建者名称</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");
            
            /// <summary>广告平台商登录名</summary>
            public static readonly Field ADPlatformProviderName = FindByName("ADPlatformProviderName");
            
            /// <summary>绑定广告</summary>
            public static readonly Field Adid = FindByName("Adid");
            
            /// <summary>广告名称</summary>
            public static readonly Field ADName = FindByName("ADName");
            
            /// <summary>自动ID1:为系统管理应用</summary>
            public static readonly Field ApplicationID = FindByName("ApplicationID");
            
            /// <summary>电话负责人联系电话操作品牌编号</summary>
            public static readonly Field MobilePhoneBrandID = FindByName("MobilePhoneBrandID");
            
            /// <summary>电话负责人联系电话操作品牌角色名称</summary>
            public static readonly Field MobilePhoneBrandName = FindByName("MobilePhoneBrandName");
            
            /// <summary>电话混合管型号</summary>
            public static readonly Field MobileModel = FindByName("MobileModel");
            
            /// <summary>地址地址</summary>
            public static readonly Field IPAddress = FindByName("IPAddress");
            
            /// <summary>计量时间</summary>
            public static readonly Field RecordTime = FindByName("RecordTime");
            
            /// <summary>InnoDBfree:29696kB编译版本编号</summary>
            public static readonly Field SDKVersionID = FindByName("SDKVersionID");
            
            /// <summary>SDK版本号</summary>
            public static readonly Field SDKVersionNumber = FindByName("SDKVersionNumber");
            
            /// <summary>广告点胶阀门类型编号</summary>
            public static readonly Field ADTypeID = FindByName("ADTypeID");
            
            /// <summary>广告点胶阀门类型角色名称</summary>
            public static readonly Field ADTypeName = FindByName("ADTypeName");
            
            /// <summary>??????点胶阀门类型编号</summary>
            public static readonly Field ShowTypeID = FindByName("ShowTypeID");
            
            /// <summary>??????点胶阀门类型角色名称</summary>
            public static readonly Field ShowTypeName = FindByName("ShowTypeName");
            
            /// <summary>单据类型ID</summary>
            public static readonly Field BillTypeID = FindByName("BillTypeID");
            
            /// <summary>单据点胶阀门类型角色名称</summary>
            public static readonly Field BillTypeName = FindByName("BillTypeName");
            
            /// <summary>运营商ID</summary>
            public static readonly Field IsPid = FindByName("IsPid");
            
            /// <summary>完整运营商名称</summary>
            public static readonly Field ISPName = FindByName("ISPName");
            
        }
        #endregion
    }
}
