/*
 * Maps three tables on the "MASPBiz" connection to XCode entities: a login log, an operation log
 * and a third-party monitoring parameter list. Each Search call works in the same order. It checks
 * the caller's sort text with IsFieldOrder and falls back to a fixed newest-first order. It counts
 * the matching rows to fill totalPageCount, then fetches one page. The two log classes build their
 * filter in SearchWhere, starting from " 1=1" and appending AND conditions for a keyword and a
 * time range. The FindBy helpers read from the in-memory entity cache while the table is small and
 * query the database once it grows past a row threshold. The log classes also load their User
 * lazily once per instance, with the Dirtys map recording that the lookup was tried.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using Garvolor.Framework.Common;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>日志-登录日志（OSS）</summary>
    [Serializable]
    [DataObject]
    [Description("日志-登录日志（OSS）")]
    [BindTable("OSSLoginLog", Description = "日志-登录日志（OSS）", ConnName = "MASPBiz", DbType = DatabaseType.Access)]
    [BindRelation("UserID", false, "User", "ID")]
    [BindIndex("PK_OSSLOGINLOG", true, "ID")]
    [BindIndex("IX_OSSLoginLog_UserID", false, "UserID")]
    public class OSSLoginLog : BaseDalnoriaEntity<OSSLoginLog>, IOSSLoginLog
    {
        #region 字段
        /// <summary>
        /// Holds the User loaded by the User property; it is NonSerialized and the property is
        /// XmlIgnore, so serializing a log entry does not carry the loaded user with it.
        /// </summary>
        [NonSerialized]
        private User _User;
        /// <summary>
        /// These backing fields are read and written both by the typed properties and by the string
        /// indexer further down.
        /// </summary>
        private Int64 _ID;
        private Int64 _UserID;
        private String _LoginUserName;
        private String _LoginIP;
        private DateTime _LoginTime;
        #endregion

        #region 扩展属性
        /// <summary>该登录日志所对应的管理员</summary>
        [XmlIgnore]
        public User User
        {
            get
            {
                // The lookup runs at most once per entity: only when nothing is cached, UserID is
                // positive, and the "User" key is still absent from Dirtys. A UserID of 0 or below
                // never queries and yields null.
                if (_User == null && UserID > 0 && !Dirtys.ContainsKey("User"))
                {
                    _User = User.FindByID(UserID);
                    // Recording the attempt means a UserID with no matching user keeps returning
                    // null on later reads without running User.FindByID again.
                    Dirtys["User"] = true;
                }
                return _User;
            }
            // The setter replaces the cached user without touching Dirtys; assigning null before
            // the first read leaves the getter free to perform the lookup afterwards.
            set { _User = value; }
        }
        #endregion

        #region 对象操作
        /// <summary>
        /// Picks the source by table size: above 5000 rows it queries the database by ID, otherwise
        /// it scans the cached entity list. For example, at exactly 5000 rows the cache answers,
        /// and at 5001 a query runs.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static OSSLoginLog FindByID(Int64 id)
        {
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }
        /// <summary>
        /// Uses the same 5000-row switch as FindByID, returning every log entry for the given user
        /// from either the database or the cached list.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<OSSLoginLog> FindAllByUserID(Int64 userid)
        {
            if (Meta.Count > 5000)
                return FindAll(_.UserID, userid);
            else
                return Meta.Cache.Entities.FindAll(_.UserID, userid);
        }
        #endregion
        #region 搜索

        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="startTime">查询开始时间</param>
        /// <param name="endTime">查询结束时间</param>
        /// <param name="loginName">管理员登录名</param>
        /// <param name="orderClause">排序方式</param>
        /// <param name="totalPageCount">总分页数</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <returns>登录日志列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<OSSLoginLog> Search(string startTime, string endTime, string loginName, string orderClause,
            ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<OSSLoginLog> list = new EntityList<OSSLoginLog>();
            try
            {
                // Null or empty text is checked first because IsFieldOrder calls Split on its
                // argument; any clause that IsFieldOrder rejects is replaced by LoginTime DESC, so
                // newest logins come first.
                if (string.IsNullOrEmpty(orderClause) || !IsFieldOrder(orderClause))
                {
                    orderClause = OSSLoginLog._.LoginTime + " DESC";
                }
                // The page count is derived from the number of rows matching the filter and
                // pageSize; SearchCount ignores its order and paging arguments, so this is the
                // total across all pages.
                totalPageCount = GetPageCount(SearchCount(startTime, endTime, loginName, null, 0, 0), pageSize);
                // pageIndex is 1-based: the start row is (pageIndex - 1) * pageSize. For example,
                // page 3 with pageSize 20 skips 40 rows and returns at most 20. With the defaults
                // of 1 and 1 only the first row comes back.
                list = FindAll(SearchWhere(startTime, endTime, loginName), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // A null result from FindAll is swapped for an empty list, so this method never
                // returns null to its caller.
                if (null == list)
                {
                    list = new EntityList<OSSLoginLog>();
                }
            }
            catch (Exception)
            {
                // The rethrow keeps the original exception and stack; because totalPageCount is
                // assigned before FindAll runs, it may already hold a new value when a fetch
                // failure propagates.
                throw;
            }
            return list;
        }

        /// <summary>
        /// 查询符合条件的记录条数
        /// </summary>
        /// <param name="startTime">查询开始时间</param>
        /// <param name="endTime">查询结束时间</param>
        /// <param name="loginName">管理员登录名</param>
        /// <returns>记录条数</returns>
        public static int SearchCount(string startTime, string endTime, string loginName, string orderClause, int startRowIndex, int maximumRows)
        {
            // Only the three filter arguments shape the count; orderClause, startRowIndex and
            // maximumRows are accepted but not passed on, so the result always covers every
            // matching row.
            return FindCount(SearchWhere(startTime, endTime, loginName), null, null, 0, 0);
        }

        /// <summary>判断排序方式是否只由本表字段和ASC/DESC组成</summary>
        private static bool IsFieldOrder(string orderClause)
        {
            // Each comma-separated item must be a known column, optionally followed by ASC or
            // DESC. For example, "LoginTime desc, [ID]" passes, while "LoginTime DESC NULLS" fails
            // on its three tokens.
            foreach (string item in orderClause.Split(','))
            {
                // Splitting on spaces and tabs with empty entries removed lets several blanks sit
                // between the column and its direction.
                string[] parts = item.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // An empty item, such as the one left by a trailing comma in "ID,", has zero
                // tokens and rejects the whole clause.
                if (parts.Length < 1 || parts.Length > 2) return false;
                // The direction is compared ignoring case, so "asc" and "Desc" are both accepted.
                if (parts.Length == 2 && !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return false;
                // Brackets, backticks and double quotes are stripped from both ends before the
                // name is looked up in this entity's table metadata; a name that is not found
                // makes the clause fail.
                if (Meta.Table.FindByName(parts[0].Trim('[', ']', '`', '"')) == null) return false;
            }
            // Reaching here means every item passed all three checks.
            return true;
        }

        /// <summary>
        /// 生成查询条件
        /// </summary>
        /// <param name="startTime">查询开始时间</param>
        /// <param name="endTime">查询结束时间</param>
        /// <param name="loginName">管理员登录名</param>
        /// <returns></returns>
        private static string SearchWhere(string startTime, string endTime, string loginName)
        {
            StringBuilder strWhere = new StringBuilder();
            // The constant " 1=1" lets every later condition start with " AND" whether or not an
            // earlier one was added; with no filters, the clause matches all rows.
            strWhere.Append(" 1=1");

            // The login name becomes a contains-match, LIKE '%text%', after being passed through
            // SafeSql.
            if (!string.IsNullOrEmpty(loginName))
            {
                //按关键字查询 
                strWhere.AppendFormat(" AND {0} LIKE '%{1}%'", _.LoginUserName, SafeSql(loginName));
            }
            // When both bounds are given, the end date is first converted to a DateTime and moved
            // forward one day. An end of day D therefore becomes midnight after D, so entries
            // logged during day D fall inside the inclusive BETWEEN.
            if (!string.IsNullOrEmpty(startTime) && !string.IsNullOrEmpty(endTime))
            {
                strWhere.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", _.LoginTime, FormatDateTime(startTime),
                    FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            else if (!string.IsNullOrEmpty(startTime))
            {
                // With only a start bound, rows at or after the formatted start time match.
                strWhere.AppendFormat(" AND {0}>='{1}'", _.LoginTime, FormatDateTime(startTime));
            }
            else if (!string.IsNullOrEmpty(endTime))
            {
                // With only an end bound, the same one-day shift applies, so the whole end day is
                // included by the <= comparison.
                strWhere.AppendFormat(" AND {0}<='{1}'", _.LoginTime, FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }

            // The returned text is a bare condition without the WHERE keyword; both Search and
            // SearchCount pass it to FindAll and FindCount.
            return strWhere.ToString();
        }

        #endregion

        #region 属性
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true; the other mapped properties follow the same pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>管理员ID</summary>
        [DisplayName("管理员ID")]
        [Description("管理员ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "UserID", "管理员ID", null, "bigint", 19, 0, false)]
        public virtual Int64 UserID
        {
            get { return _UserID; }
            // UserID is also what the lazy User property reads when deciding whether to look up
            // the related user.
            set { if (OnPropertyChanging("UserID", value)) { _UserID = value; OnPropertyChanged("UserID"); } }
        }

        /// <summary>管理员登录名</summary>
        [DisplayName("管理员登录名")]
        [Description("管理员登录名")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(3, "LoginUserName", "管理员登录名", null, "nvarchar(150)", 0, 0, true)]
        public virtual String LoginUserName
        {
            get { return _LoginUserName; }
            set { if (OnPropertyChanging("LoginUserName", value)) { _LoginUserName = value; OnPropertyChanged("LoginUserName"); } }
        }

        /// <summary>登录IP</summary>
        [DisplayName("登录IP")]
        [Description("登录IP")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "LoginIP", "登录IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String LoginIP
        {
            get { return _LoginIP; }
            set { if (OnPropertyChanging("LoginIP", value)) { _LoginIP = value; OnPropertyChanged("LoginIP"); } }
        }

        /// <summary>登录时间</summary>
        [DisplayName("登录时间")]
        [Description("登录时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "LoginTime", "登录时间", null, "datetime", 3, 0, false)]
        public virtual DateTime LoginTime
        {
            get { return _LoginTime; }
            // LoginTime is the column of the default sort in Search and of the time-range
            // conditions in SearchWhere.
            set { if (OnPropertyChanging("LoginTime", value)) { _LoginTime = value; OnPropertyChanged("LoginTime"); } }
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
                // Name matching is exact and case-sensitive; any name not listed here is handed to
                // the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "UserID": return _UserID;
                    case "LoginUserName": return _LoginUserName;
                    case "LoginIP": return _LoginIP;
                    case "LoginTime": return _LoginTime;
                    default: return base[name];
                }
            }
            set
            {
                // Writes through this indexer go straight to the fields without OnPropertyChanging
                // or OnPropertyChanged. Convert turns a null value into 0 for Int64,
                // DateTime.MinValue for DateTime and String.Empty for String, while an unparsable
                // string makes the conversion throw.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "UserID": _UserID = Convert.ToInt64(value); break;
                    case "LoginUserName": _LoginUserName = Convert.ToString(value); break;
                    case "LoginIP": _LoginIP = Convert.ToString(value); break;
                    case "LoginTime": _LoginTime = Convert.ToDateTime(value); break;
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

            ///<summary>管理员ID</summary>
            public static readonly Field UserID = FindByName("UserID");

            ///<summary>管理员登录名</summary>
            public static readonly Field LoginUserName = FindByName("LoginUserName");

            ///<summary>登录IP</summary>
            public static readonly Field LoginIP = FindByName("LoginIP");

            ///<summary>登录时间</summary>
            public static readonly Field LoginTime = FindByName("LoginTime");

            /// <summary>
            /// Resolves a column name against this entity's table metadata; the static fields above
            /// call it once, when the nested class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }

    /// <summary>日志-操作日志（OSS）</summary>
    [Serializable]
    [DataObject]
    [Description("日志-操作日志（OSS）")]
    [BindTable("OSSOperationLog", Description = "日志-操作日志（OSS）", ConnName = "MASPBiz", DbType = DatabaseType.Access)]
    [BindRelation("UserID", false, "User", "ID")]
    [BindIndex("PK_OSSOPERATIONLOG", true, "ID")]
    [BindIndex("IX_OSSOperationLog_UserID", false, "UserID")]
    public class OSSOperationLog : BaseDalnoriaEntity<OSSOperationLog>, IOSSOperationLog
    {
        #region 字段
        /// <summary>
        /// Same role as in the login log: a NonSerialized cache for the lazily loaded operator.
        /// </summary>
        [NonSerialized]
        private User _User;
        private Int64 _ID;
        private String _ActionType;
        private String _OperationDetail;
        private Int64 _UserID;
        private String _LoginUserName;
        private String _OperationIP;
        /// <summary>
        /// The backing field and column use the name OperrationTime, and the indexer and the _
        /// shortcut both depend on that exact spelling.
        /// </summary>
        private DateTime _OperrationTime;
        #endregion

        #region 扩展属性
        /// <summary>该操作日志所对应的操作人</summary>
        [XmlIgnore]
        public User User
        {
            get
            {
                // As in the login log, the operator lookup is tried at most once per entity, and
                // only for a positive UserID.
                if (_User == null && UserID > 0 && !Dirtys.ContainsKey("User"))
                {
                    _User = User.FindByID(UserID);
                    Dirtys["User"] = true;
                }
                return _User;
            }
            set { _User = value; }
        }
        #endregion

        #region 对象操作
        /// <summary>
        /// The lookup switches from the cached list to a database query once the table holds more
        /// than 5000 rows.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static OSSOperationLog FindByID(Int64 id)
        {
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }
        /// <summary>
        /// Returns every operation by one user, from the cache up to 5000 rows and from the
        /// database beyond that.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<OSSOperationLog> FindAllByUserID(Int64 userid)
        {
            if (Meta.Count > 5000)
                return FindAll(_.UserID, userid);
            else
                return Meta.Cache.Entities.FindAll(_.UserID, userid);
        }
        #endregion

        #region 搜索

        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="startTime">查询开始时间</param>
        /// <param name="endTime">查询结束时间</param>
        /// <param name="selectOperation">查询字段</param>
        /// <param name="oprationWhere">查询关键字</param>
        /// <param name="orderClause">排序方式</param>
        /// <param name="totalPageCount">总分页数</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <returns>操作日志列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<OSSOperationLog> Search(string startTime, string endTime, string selectOperation, string oprationWhere, string orderClause,
            ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<OSSOperationLog> list = new EntityList<OSSOperationLog>();
            try
            {
                // An empty clause or one that fails the column and direction check is replaced by
                // OperrationTime DESC, showing the most recent operations first.
                if (string.IsNullOrEmpty(orderClause) || !IsFieldOrder(orderClause))
                {
                    orderClause = OSSOperationLog._.OperrationTime + " DESC";
                }
                // The count receives the same filter arguments that SearchWhere uses below, so the
                // page count and the fetched page rest on identical conditions.
                totalPageCount = GetPageCount(SearchCount(startTime, endTime, selectOperation, oprationWhere, null, 0, 0), pageSize);
                // The start row is (pageIndex - 1) * pageSize; for example, page 2 with pageSize
                // 15 starts at row 15.
                list = FindAll(SearchWhere(startTime, endTime, selectOperation, oprationWhere), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // A null list from FindAll is replaced with an empty one before returning.
                if (null == list)
                {
                    list = new EntityList<OSSOperationLog>();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// 查询符合条件的记录条数
        /// </summary>
        /// <param name="startTime">查询开始时间</param>
        /// <param name="endTime">查询结束时间</param>
        /// <param name="selectOperation">查询字段</param>
        /// <param name="oprationWhere">查询关键字</param>
        /// <returns>记录条数</returns>
        public static int SearchCount(string startTime, string endTime, string selectOperation, string oprationWhere, string orderClause, int startRowIndex, int maximumRows)
        {
            // The order and paging parameters are present in the signature but do not reach
            // FindCount, so the total covers every matching row.
            return FindCount(SearchWhere(startTime, endTime, selectOperation, oprationWhere), null, null, 0, 0);
        }

        /// <summary>判断排序方式是否只由本表字段和ASC/DESC组成</summary>
        private static bool IsFieldOrder(string orderClause)
        {
            // Same validation as in the login log, but checked against this table's columns, so a
            // login-log-only column such as LoginIP is rejected here.
            foreach (string item in orderClause.Split(','))
            {
                string[] parts = item.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 1 || parts.Length > 2) return false;
                if (parts.Length == 2 && !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return false;
                if (Meta.Table.FindByName(parts[0].Trim('[', ']', '`', '"')) == null) return false;
            }
            return true;
        }

        /// <summary>
        /// 生成查询条件
        /// </summary>
        /// <param name="startTime">查询开始时间</param>
        /// <param name="endTime">查询结束时间</param>
        /// <param name="selectOperation">查询字段</param>
        /// <param name="oprationWhere">查询关键字</param>
        /// <returns></returns>
        private static string SearchWhere(string startTime, string endTime, string selectOperation, string oprationWhere)
        {
            StringBuilder strWhere = new StringBuilder();
            strWhere.Append(" 1=1");

            // The keyword is applied only when it is non-empty, and it needs a matching
            // selectOperation value to have any effect.
            if (!string.IsNullOrEmpty(oprationWhere))
            {
                // The switch is case-sensitive: only "ActionType" and "LoginUserName" add a LIKE
                // condition. Any other value, including null, falls through and leaves the keyword
                // unused.
                switch (selectOperation)
                {
                    //根据动作类型查询
                    case "ActionType":
                        strWhere.AppendFormat(" AND {0} LIKE '%{1}%'", _.ActionType, SafeSql(oprationWhere));
                        break;
                    //根据操作人名称查询
                    case "LoginUserName":
                        strWhere.AppendFormat(" AND {0} LIKE '%{1}%'", _.LoginUserName, SafeSql(oprationWhere));
                        break;
                }
            }
            // Uses the same date rules as the login log: the end bound is shifted forward one day
            // so that the whole end day is covered.
            if (!string.IsNullOrEmpty(startTime) && !string.IsNullOrEmpty(endTime))
            {
                strWhere.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", _.OperrationTime, FormatDateTime(startTime),
                    FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            else if (!string.IsNullOrEmpty(startTime))
            {
                strWhere.AppendFormat(" AND {0}>='{1}'", _.OperrationTime, FormatDateTime(startTime));
            }
            else if (!string.IsNullOrEmpty(endTime))
            {
                strWhere.AppendFormat(" AND {0}<='{1}'", _.OperrationTime, FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }

            // The result is a WHERE body without the keyword, shared by Search and SearchCount.
            return strWhere.ToString();
        }
        #endregion

        #region 属性
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>动作类型</summary>
        [DisplayName("动作类型")]
        [Description("动作类型")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "ActionType", "动作类型", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ActionType
        {
            get { return _ActionType; }
            // ActionType is one of the two columns that a keyword search can match against.
            set { if (OnPropertyChanging("ActionType", value)) { _ActionType = value; OnPropertyChanged("ActionType"); } }
        }

        /// <summary>操作详情</summary>
        [DisplayName("操作详情")]
        [Description("操作详情")]
        [DataObjectField(false, false, false, 500)]
        [BindColumn(3, "OperationDetail", "操作详情", null, "nvarchar(500)", 0, 0, true)]
        public virtual String OperationDetail
        {
            get { return _OperationDetail; }
            set { if (OnPropertyChanging("OperationDetail", value)) { _OperationDetail = value; OnPropertyChanged("OperationDetail"); } }
        }

        /// <summary>操作人ID</summary>
        [DisplayName("操作人ID")]
        [Description("操作人ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "UserID", "操作人ID", null, "bigint", 19, 0, false)]
        public virtual Int64 UserID
        {
            get { return _UserID; }
            set { if (OnPropertyChanging("UserID", value)) { _UserID = value; OnPropertyChanged("UserID"); } }
        }

        /// <summary>操作人名称</summary>
        [DisplayName("操作人名称")]
        [Description("操作人名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(5, "LoginUserName", "操作人名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String LoginUserName
        {
            get { return _LoginUserName; }
            // LoginUserName is the other column that a keyword search can match, when
            // selectOperation is "LoginUserName".
            set { if (OnPropertyChanging("LoginUserName", value)) { _LoginUserName = value; OnPropertyChanged("LoginUserName"); } }
        }

        /// <summary>操作IP</summary>
        [DisplayName("操作IP")]
        [Description("操作IP")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(6, "OperationIP", "操作IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String OperationIP
        {
            get { return _OperationIP; }
            set { if (OnPropertyChanging("OperationIP", value)) { _OperationIP = value; OnPropertyChanged("OperationIP"); } }
        }

        /// <summary>操作时间</summary>
        [DisplayName("操作时间")]
        [Description("操作时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(7, "OperrationTime", "操作时间", null, "datetime", 3, 0, false)]
        public virtual DateTime OperrationTime
        {
            get { return _OperrationTime; }
            set { if (OnPropertyChanging("OperrationTime", value)) { _OperrationTime = value; OnPropertyChanged("OperrationTime"); } }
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
                switch (name)
                {
                    // Name lookup is exact; unknown names are delegated to the base indexer.
                    case "ID": return _ID;
                    case "ActionType": return _ActionType;
                    case "OperationDetail": return _OperationDetail;
                    case "UserID": return _UserID;
                    case "LoginUserName": return _LoginUserName;
                    case "OperationIP": return _OperationIP;
                    case "OperrationTime": return _OperrationTime;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // As in the login log, these writes skip the change notification methods and
                    // rely on Convert for type coercion, so null becomes 0, String.Empty or
                    // DateTime.MinValue.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ActionType": _ActionType = Convert.ToString(value); break;
                    case "OperationDetail": _OperationDetail = Convert.ToString(value); break;
                    case "UserID": _UserID = Convert.ToInt64(value); break;
                    case "LoginUserName": _LoginUserName = Convert.ToString(value); break;
                    case "OperationIP": _OperationIP = Convert.ToString(value); break;
                    case "OperrationTime": _OperrationTime = Convert.ToDateTime(value); break;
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

            ///<summary>动作类型</summary>
            public static readonly Field ActionType = FindByName("ActionType");

            ///<summary>操作详情</summary>
            public static readonly Field OperationDetail = FindByName("OperationDetail");

            ///<summary>操作人ID</summary>
            public static readonly Field UserID = FindByName("UserID");

            ///<summary>操作人名称</summary>
            public static readonly Field LoginUserName = FindByName("LoginUserName");

            ///<summary>操作IP</summary>
            public static readonly Field OperationIP = FindByName("OperationIP");

            ///<summary>操作时间</summary>
            public static readonly Field OperrationTime = FindByName("OperrationTime");

            /// <summary>
            /// Field lookup by name, used once per static field when the nested class is first
            /// touched.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }

    /// <summary>第三方监测参数</summary>
    [Serializable]
    [DataObject]
    [Description("第三方监测参数")]
    [BindTable("OssTracePara", Description = "第三方监测参数", ConnName = "MASPBiz", DbType = DatabaseType.Access)]
    [BindIndex("PK_OSSTRACEPARA", true, "ID")]
    public class OssTracePara : BaseDalnoriaEntity<OssTracePara>, IOssTracePara
    {
        #region 字段
        /// <summary>
        /// This entity has no related-user navigation; creator and modifier are kept as plain ID
        /// and name columns.
        /// </summary>
        private Int64 _ID;
        private String _ParaName;
        private String _ParaDesc;
        private DateTime _CreatedOn;
        private Int64 _CreatedBy;
        private String _CreatedByName;
        private DateTime _ModifiedOn;
        private Int64 _ModifiedBy;
        private String _ModifiedByName;
        #endregion

        #region 对象操作
        /// <summary>
        /// Runs the base validation first; afterwards, a new record whose CreatedOn was never
        /// assigned gets the current local time. A CreatedOn set explicitly before saving is kept.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
            if (isNew && !Dirtys[_.CreatedOn]) CreatedOn = DateTime.Now;
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static OssTracePara FindByID(Int64 id)
        {
            // The threshold here is lower and inclusive: at 999 rows the cache answers, and at
            // 1000 or more the database is queried.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion
        #region 搜索
        /// <summary>
        /// 根据条件查询记录
        /// </summary>
        /// <param name="oprationWhere">查询关键字</param>
        /// <param name="orderClause">排序方式</param>
        /// <param name="totalPageCount">总分页数</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <returns>第三方监测参数列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<OssTracePara> Search(string oprationWhere, string orderClause,
            ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<OssTracePara> list = null;
            try
            {
                if (string.IsNullOrEmpty(orderClause) || !IsFieldOrder(orderClause))
                {
                    // The fallback order sorts by ModifiedOn, newest first, and breaks ties by
                    // CreatedOn, newest first.
                    orderClause = OssTracePara._.ModifiedOn + " DESC," + OssTracePara._.CreatedOn + " DESC";
                }
                // The count is requested with the raw keyword, because the keyword is turned into
                // a ParaName condition only after this call.
                totalPageCount = GetPageCount(SearchCount(oprationWhere, null, 0, 0), pageSize);
                // The check is against null only, so an empty string is also wrapped, giving
                // ParaName like'%%'.
                if (null != oprationWhere)
                {
                    // The keyword is passed through SafeSql and placed in a contains-match on
                    // ParaName; the result replaces the keyword variable and becomes the whole
                    // filter.
                    oprationWhere = string.Format("ParaName like'%{0}%'", SafeSql(oprationWhere));
                }
                // With a null keyword, no condition is built and FindAll receives null as its
                // filter; the start row is (pageIndex - 1) * pageSize, as in the log searches.
                list = FindAll(oprationWhere, orderClause, null, (pageIndex - 1) * pageSize, pageSize);
            }
            catch (Exception)
            {
                throw;
            }
            // The list is returned as FindAll produced it, with no substitution of an empty list.
            return list;
        }
        /// <summary>
        /// 生成查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static string SearchWhere(string key)
        {
            // This method builds a WhereExpression and lets SearchWhereByKeys add conditions for a
            // non-empty key; a null or empty key leaves the expression empty.
            WhereExpression exp = new WhereExpression();

            // 如果有关键字
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            // The WhereExpression is returned where a string is expected, so it is converted to
            // its condition text on return.
            return exp;
        }

        /// <summary>判断排序方式是否只由本表字段和ASC/DESC组成</summary>
        private static bool IsFieldOrder(string orderClause)
        {
            // Same check as in the log classes, applied to this table's columns, such as ParaName,
            // CreatedOn and ModifiedOn.
            foreach (string item in orderClause.Split(','))
            {
                string[] parts = item.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 1 || parts.Length > 2) return false;
                if (parts.Length == 2 && !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return false;
                if (Meta.Table.FindByName(parts[0].Trim('[', ']', '`', '"')) == null) return false;
            }
            return true;
        }
        #endregion

        #region 属性
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>参数名称</summary>
        [DisplayName("参数名称")]
        [Description("参数名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "ParaName", "参数名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ParaName
        {
            get { return _ParaName; }
            set { if (OnPropertyChanging("ParaName", value)) { _ParaName = value; OnPropertyChanged("ParaName"); } }
        }

        /// <summary>参数描述</summary>
        [DisplayName("参数描述")]
        [Description("参数描述")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(3, "ParaDesc", "参数描述", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ParaDesc
        {
            get { return _ParaDesc; }
            set { if (OnPropertyChanging("ParaDesc", value)) { _ParaDesc = value; OnPropertyChanged("ParaDesc"); } }
        }

        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(4, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            // CreatedOn is also filled in automatically by Valid for new records when it was not
            // set through this property.
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(5, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(6, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(7, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            // ModifiedOn is the primary key of the default sort in Search.
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(8, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(9, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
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
                // Names must match exactly; any other name falls through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ParaName": return _ParaName;
                    case "ParaDesc": return _ParaDesc;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    default: return base[name];
                }
            }
            set
            {
                // Direct field writes without change notification; Convert maps null to 0,
                // String.Empty or DateTime.MinValue according to the field type.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ParaName": _ParaName = Convert.ToString(value); break;
                    case "ParaDesc": _ParaDesc = Convert.ToString(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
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

            ///<summary>参数名称</summary>
            public static readonly Field ParaName = FindByName("ParaName");

            ///<summary>参数描述</summary>
            public static readonly Field ParaDesc = FindByName("ParaDesc");

            ///<summary>创建时间</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");

            ///<summary>创建者ID</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");

            ///<summary>创建者名称</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");

            ///<summary>修改时间</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            ///<summary>修改者ID</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            ///<summary>修改者名称</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Looks up each column once, when the nested class initializes its static fields.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
