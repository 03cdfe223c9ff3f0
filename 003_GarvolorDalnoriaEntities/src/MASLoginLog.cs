/*
 * Maps a SQL Server login-log table to an XCode entity and adds key lookups plus a paged search.
 * Each column has a private field and a property whose setter goes through OnPropertyChanging and
 * OnPropertyChanged. The string indexer reads and writes the same fields directly. The nested _
 * class resolves each column's Field from Meta.Table once, and the query methods build their
 * conditions from those Fields. Search checks the caller's sort order, counts matching rows
 * through SearchCount to fill the page count, then fetches one page; both steps use the same
 * SearchWhere text, so the count and the page agree.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
using System.Text;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>日志-登录日志（MAS） ///</summary>
    [Serializable]
    [DataObject]
    [BindIndex("PK_MASLOGINLOG", true, "ID")]
    [BindIndex("IX_MASLoginLog_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindTable("MASLoginLog", Description = "日志-登录日志（MAS）", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [Description("日志-登录日志（MAS）")]
    public class MASLoginLog : BaseDalnoriaEntity<MASLoginLog>, IMASLoginLog
    {
        #region 属性

        #region 对象操作
        /// <summary>
        /// Cached related provider, loaded lazily by the getter below. NonSerialized keeps it out
        /// of binary serialization, and XmlIgnore on the property keeps it out of XML.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // Once the "ADPlatformProvider" key is in Dirtys, the lookup is not repeated, so a
                // provider that was not found keeps coming back as null instead of being queried
                // again. An ADPlatformProviderID of 0 or below skips the lookup entirely.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = Garvolor.Dalnoria.Entities.ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Assigning here only replaces the cached object; ADPlatformProviderID is left
            // unchanged, so the two can differ until one is set to match the other.
            set { _ADPlatformProvider = value; }
        }
        #endregion

        /// <summary>
        /// Backing field of the identity primary key; the indexer below also writes it directly.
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
            set
            {
                // When OnPropertyChanging returns false, the new value is dropped and
                // OnPropertyChanged is not raised. The same guard is used by every column setter
                // in this class.
                if (OnPropertyChanging("ID", value))
                {
                    _ID = value; OnPropertyChanged("ID");
                }
            }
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
            set
            {
                if (OnPropertyChanging("ADPlatformProviderID", value))
                {
                    _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID");
                }
            }
        }

        private String _ADPlatformProviderName;
        /// <summary>广告平台商登录名</summary>
        [DisplayName("广告平台商登录名")]
        [Description("广告平台商登录名")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(3, "ADPlatformProviderName", "广告平台商登录名", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ADPlatformProviderName
        {
            get { return _ADPlatformProviderName; }
            set
            {
                if (OnPropertyChanging("ADPlatformProviderName", value))
                {
                    _ADPlatformProviderName = value; OnPropertyChanged("ADPlatformProviderName");
                }
            }
        }

        private String _LoginIP;
        /// <summary>登录IP</summary>
        [DisplayName("登录IP")]
        [Description("登录IP")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "LoginIP", "登录IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String LoginIP
        {
            get { return _LoginIP; }
            set
            {
                if (OnPropertyChanging("LoginIP", value))
                {
                    _LoginIP = value; OnPropertyChanged("LoginIP");
                }
            }
        }

        private DateTime _LoginTime;
        /// <summary>登录时间</summary>
        [DisplayName("登录时间")]
        [Description("登录时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "LoginTime", "登录时间", null, "datetime", 3, 0, false)]
        public virtual DateTime LoginTime
        {
            get { return _LoginTime; }
            set
            {
                if (OnPropertyChanging("LoginTime", value))
                {
                    _LoginTime = value; OnPropertyChanged("LoginTime");
                }
            }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损失
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Known column names return the backing field without reflection; any other name
                // falls through to the base indexer.
                switch (name)
                {
                    case "ID" : return _ID;
                    case "ADPlatformProviderID" : return _ADPlatformProviderID;
                    case "ADPlatformProviderName" : return _ADPlatformProviderName;
                    case "LoginIP" : return _LoginIP;
                    case "LoginTime" : return _LoginTime;
                    default: return base[name];
                }
            }
            set
            {
                // These assignments write the backing fields directly and skip the
                // OnPropertyChanging and OnPropertyChanged calls that the property setters make.
                // Convert turns a null value into 0 for the Int64 fields, String.Empty for the
                // strings and DateTime.MinValue for LoginTime.
                switch (name)
                {
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID" : _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderName" : _ADPlatformProviderName = Convert.ToString(value); break;
                    case "LoginIP" : _LoginIP = Convert.ToString(value); break;
                    case "LoginTime" : _LoginTime = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得日志-登录日志（MAS）字段信息的快捷方式</summary>
        public class _ {
            
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");
            
            /// <summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");
            
            /// <summary>广告平台商登录名</summary>
            public static readonly Field ADPlatformProviderName = FindByName("ADPlatformProviderName");
            
            /// <summary>登录IP</summary>
            public static readonly Field LoginIP = FindByName("LoginIP");
            
            /// <summary>登录时间</summary>
            public static readonly Field LoginTime = FindByName("LoginTime");
            
            /// <summary>
            /// Each Field above is looked up by the name passed to it when the nested class
            /// initializes, so later uses of _.X do not search the table again.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MASLoginLog FindByID(Int64 id)
        {
            // Above 5000 rows the lookup goes to the database; at 5000 or fewer it searches the
            // in-memory entity cache. For example, a count of 5001 queries the database, while
            // 5000 reads the cache.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商ID查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MASLoginLog> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Same threshold as FindByID: more than 5000 rows queries the database; otherwise all
            // matches are filtered from the cached entity list.
            if (Meta.Count > 5000) return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="loginName"></param>
        /// <param name="orderClause"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<MASLoginLog> Search(string startTime, string endTime, string loginName, string orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            // Starts with an empty list so the caller always receives a list, even when FindAll
            // yields null.
            EntityList<MASLoginLog> list = new EntityList<MASLoginLog>();
            try
            {
                // An empty order, or one that fails IsValidOrderClause, is replaced rather than
                // rejected, so the caller still gets rows sorted newest first by LoginTime.
                if (String.IsNullOrEmpty(orderClause) || !IsValidOrderClause(orderClause))
                {
                    orderClause = MASLoginLog._.LoginTime + " DESC";
                }
                // The total comes from SearchCount over the same filters before the page is
                // fetched. It is returned through ref and is set even when the requested page is
                // empty. GetPageCount receives the row count and pageSize.
                totalPageCount = GetPageCount(SearchCount(startTime, endTime, loginName, null, 0, 0), pageSize);
                // Rows are skipped by page, with pageIndex 1-based: pageIndex 3 with pageSize 20
                // skips 40 rows and returns up to 20, and page 1 starts at row 0.
                list = FindAll(SearchWhere(startTime, endTime, loginName), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                if (list == null)
                {
                    list = new EntityList<MASLoginLog>();
                }
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace, so no list is returned when the query
                // fails.
                throw;
            }
            return list;
        }
        /// <summary>
        /// 搜索数量
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="loginName"></param>
        /// <param name="orderClause"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <returns></returns>
        public static int SearchCount(string startTime, string endTime, string loginName, string orderClause, int startRowIndex, int maximumRows)
        {
            // Counts with the same SearchWhere text as Search, but with no ordering or paging, so
            // the page count matches the rows Search pages through.
            return FindCount(SearchWhere(startTime, endTime, loginName), null, null, 0, 0);
        }

        /// <summary>
        /// Accepts a sort only when every comma-separated item is a known column name, optionally
        /// in brackets, followed by nothing or by ASC or DESC in any letter case. For example,
        /// "[LoginTime] desc, ID" passes. "LoginTime DESC, " fails, because the empty item after
        /// the comma has no parts.
        /// </summary>
        private static Boolean IsValidOrderClause(String orderClause)
        {
            foreach (String item in orderClause.Split(','))
            {
                String[] parts = item.Trim().Split(new Char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Zero parts catches empty items, for example from a trailing comma; three or more
                // parts catches extra words after the direction.
                if (parts.Length < 1 || parts.Length > 2) return false;
                // Only brackets at the ends of the token are trimmed before the name lookup, so a
                // token carrying any other punctuation fails here.
                if (Meta.Table.FindByName(parts[0].Trim('[', ']')) == null) return false;
                if (parts.Length == 2 && !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }
        /// <summary>
        /// 搜索的条件
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="loginName"></param>
        /// <returns></returns>
        private static string SearchWhere(string startTime, string endTime, string loginName)
        {
            StringBuilder builder = new StringBuilder();
            // " 1=1" is always true and lets every later condition start with " AND" whether or
            // not an earlier one was added. With no filters, the result is just " 1=1".
            builder.Append(" 1=1");
            if (!String.IsNullOrEmpty(loginName))
            {
                // loginName is matched as a substring of ADPlatformProviderName and passed through
                // SafeSql before being placed between the quotes.
                builder.AppendFormat(" AND {0} LIKE '%{1}%'", MASLoginLog._.ADPlatformProviderName, SafeSql(loginName));
            }
            if (!string.IsNullOrEmpty(startTime) && !string.IsNullOrEmpty(endTime))
            {
                // With both bounds, the upper bound is endTime plus one day, so rows stamped
                // during the end day still fall inside the inclusive BETWEEN. For an endTime with
                // no time of day, the bound becomes midnight at the start of the following day.
                builder.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", MASLoginLog._.LoginTime, FormatDateTime(startTime), FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            else if (!string.IsNullOrEmpty(startTime))
            {
                // Only a start bound: rows at or after startTime, with no upper limit.
                builder.AppendFormat(" AND {0}>='{1}'", MASLoginLog._.LoginTime, FormatDateTime(startTime));
            }
            else if (!string.IsNullOrEmpty(endTime))
            {
                // Only an end bound: the same one-day shift as above, giving rows at or before the
                // day after endTime.
                builder.AppendFormat(" AND {0}<='{1}'", MASLoginLog._.LoginTime, FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            // The text has no WHERE keyword; it is passed as the condition to FindAll and
            // FindCount.
            return builder.ToString();
        }
        #endregion
    }
}
