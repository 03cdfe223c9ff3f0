/*
 * Maps one row of the ASSLoginLog table, which records an advertiser login with its login name, IP
 * and time, onto an XCode entity, and adds lookups and a paged search over those rows. The typed
 * properties and the string indexer read and write the same backing fields. The nested _ class
 * supplies the Field objects that the queries use in place of literal column names. Search
 * validates or defaults the sort, counts matching rows through SearchCount, then fetches one page.
 * Both steps share the WHERE text from SearchWhere, so a filter change there affects the count and
 * the page alike.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 日志-登录日志（ASS）实体类
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("日志-登录日志（ASS）")]
    [BindTable("ASSLoginLog", Description = "日志-登录日志（ASS）", ConnName = "MASPBiz", DbType = DatabaseType.Access)]
    [BindIndex("PK_ASSLOGINLOG", true, "ID")]
    [BindIndex("IX_ASSLoginLog_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    public class ASSLoginLog : BaseDalnoriaEntity<ASSLoginLog>, IASSLoginLog
    {
        #region 属性
        /// <summary>
        /// Backing field for ID. The indexer writes it directly, so values set that way skip the
        /// change notifications the property raises.
        /// </summary>
        private Int64 _ID;
        /// <summary>
        /// 主键ID(自增列)
        /// </summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true. A false return keeps the old value and raises no notification; every
            // property setter here follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _AdvertisersID;
        /// <summary>
        /// 广告主ID
        /// </summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private String _AdvertisersName;
        /// <summary>
        /// 广告主登录名
        /// </summary>
        [DisplayName("广告主登录名")]
        [Description("广告主登录名")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(3, "AdvertisersName", "广告主登录名", null, "nvarchar(150)", 0, 0, true)]
        public virtual String AdvertisersName
        {
            get { return _AdvertisersName; }
            set { if (OnPropertyChanging("AdvertisersName", value)) { _AdvertisersName = value; OnPropertyChanged("AdvertisersName"); } }
        }

        private String _LoginIP;
        /// <summary>
        /// 登录IP
        /// </summary>
        [DisplayName("登录IP")]
        [Description("登录IP")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "LoginIP", "登录IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String LoginIP
        {
            get { return _LoginIP; }
            set { if (OnPropertyChanging("LoginIP", value)) { _LoginIP = value; OnPropertyChanged("LoginIP"); } }
        }

        /// <summary>
        /// Search sorts by this column descending by default, and SearchWhere compares it against
        /// the requested start and end times.
        /// </summary>
        private DateTime _LoginTime;
        /// <summary>
        /// 登录时间
        /// </summary>
        [DisplayName("登录时间")]
        [Description("登录时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "LoginTime", "登录时间", null, "datetime", 3, 0, false)]
        public virtual DateTime LoginTime
        {
            get { return _LoginTime; }
            set { if (OnPropertyChanging("LoginTime", value)) { _LoginTime = value; OnPropertyChanged("LoginTime"); } }
        }

        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            get
            {
                // Returns the raw backing field for each of the five mapped column names; any
                // other name is passed to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "AdvertisersName": return _AdvertisersName;
                    case "LoginIP": return _LoginIP;
                    case "LoginTime": return _LoginTime;
                    default: return base[name];
                }
            }
            set
            {
                // Assignments here go straight to the fields without OnPropertyChanging or
                // OnPropertyChanged. Convert turns a null value into 0, an empty string or
                // DateTime.MinValue, and throws for a value it cannot convert.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "AdvertisersName": _AdvertisersName = Convert.ToString(value); break;
                    case "LoginIP": _LoginIP = Convert.ToString(value); break;
                    case "LoginTime": _LoginTime = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展属性

        /// <summary>
        /// Left out of binary serialization, and the property is XmlIgnore'd, so a serialized log
        /// entry carries only AdvertisersID, not the loaded advertiser.
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>
        /// 广告主（ASS）
        /// </summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Looks up the advertiser at most once per entity, because the Dirtys entry is set
                // even when FindByID finds nothing, so a missing advertiser is not queried again.
                // An AdvertisersID of 0 or less returns the cached value, null by default, with no
                // lookup. The setter replaces the cached object but leaves the Dirtys entry
                // untouched.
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

        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据主键ID(自增列)查找
        /// </summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ASSLoginLog FindByID(Int64 id)
        {
            // Above 5000 rows the lookup is sent to the database; at 5000 or fewer it searches the
            // in-memory entity cache. A table of 5001 rows is queried in the database, while one
            // of 5000 uses the cache.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// 根据广告主ID查找
        /// </summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ASSLoginLog> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Same size switch as FindByID: above 5000 rows it queries the database, otherwise it
            // filters the entity cache.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }


        #endregion

        #region 高级查询
        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="loginName">登录名</param>
        /// <param name="orderClause">排序语句</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="pageIndex">页索引</param>
        /// <param name="pageSize">页大小</param>
        /// <returns>列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<ASSLoginLog> Search(string startTime, string endTime, string loginName, string orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<ASSLoginLog> p = new EntityList<ASSLoginLog>();
            // The page count comes from a separate count query with the same filters, and the page
            // offset is (pageIndex - 1) * pageSize. With pageIndex 3 and pageSize 20 the query
            // skips 40 rows and returns up to 20. The defaults of pageIndex 1 and pageSize 1
            // return only the first matching row.
            try
            {
                //设置默认排序
                if (string.IsNullOrEmpty(orderClause) || !IsValidOrderClause(orderClause))
                {
                    // An empty sort, or one IsValidOrderClause rejects, falls back to newest login
                    // first.
                    orderClause = _.LoginTime + " DESC";
                }
                //计算总页数
                totalPageCount = GetPageCount(SearchCount(startTime, endTime, loginName, null, 0, 0), pageSize);
                //查询列表
                p = FindAll(SearchWhere(startTime, endTime, loginName), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // A null result is replaced by an empty list, so callers get an empty list rather
                // than null when nothing matches.
                if (p == null)
                {
                    p = new EntityList<ASSLoginLog>();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return p;
        }

        /// <summary>
        /// 统计总记录
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="loginName">登录名</param>
        /// <param name="orderClause">排序语句</param>
        /// <param name="startRowIndex">页索引</param>
        /// <param name="maximumRows">页大小</param>
        /// <returns>查询列表</returns>
        public static int SearchCount(string startTime, string endTime, string loginName, string orderClause, int startRowIndex, int maximumRows)
        {
            // Counts rows matching the same filter text that Search pages over, so the page count
            // and the page contents come from the same conditions.
            return FindCount(SearchWhere(startTime, endTime, loginName), null, null, 0, 0);
        }

        /// <summary>
        /// Accepts a comma-separated list in which each item is a column of this table, optionally
        /// wrapped in brackets, double quotes or backticks, and followed by at most one ASC or DESC
        /// in any letter case. "LoginTime DESC, [ID]" passes, while "LoginTime DESC X" (three
        /// tokens) and "Foo ASC" (no such column) fail. A trailing comma leaves an empty part,
        /// which also fails.
        /// </summary>
        private static bool IsValidOrderClause(string orderClause)
        {
            foreach (string part in orderClause.Split(','))
            {
                // A null separator array splits on any whitespace, and RemoveEmptyEntries drops
                // the gaps, so "  ID   ASC " gives exactly two tokens.
                string[] tokens = part.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length < 1 || tokens.Length > 2) return false;
                if (tokens.Length == 2
                    && !tokens[1].Equals("ASC", StringComparison.OrdinalIgnoreCase)
                    && !tokens[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return false;
                string name = tokens[0].Trim('[', ']', '"', '`');
                // The name must match a column known to Meta.Table. Anything else, including a
                // name left empty after trimming the quote characters, rejects the whole clause.
                if (name.Length == 0 || Meta.Table.FindByName(name) == null) return false;
            }
            return true;
        }

        private static string SearchWhere(string startTime, string endTime, string loginName)
        {
            StringBuilder sb = new StringBuilder();
            // Starts with an always-true condition so each optional filter can be appended with a
            // leading AND; with no filters the result is just " 1=1".
            sb.Append(" 1=1");
            if (!string.IsNullOrEmpty(loginName))
            {
                // Matches login names that contain the text anywhere; the input is passed through
                // SafeSql before being placed inside the quoted pattern.
                sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.AdvertisersName, SafeSql(loginName));
            }
            // With both bounds, the end time is moved one day later, and for a date-only end value
            // that is the following midnight, so logins throughout the end day fall inside. The
            // single-bound branches apply the same shift to the end bound and none to the start.
            if (!string.IsNullOrEmpty(startTime) && !string.IsNullOrEmpty(endTime))
            {
                sb.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", _.LoginTime, FormatDateTime(Garvolor.Framework.Common.SafeCast.SafeCastDateTime(startTime)), FormatDateTime(Garvolor.Framework.Common.SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            else if (!string.IsNullOrEmpty(startTime))
            {
                sb.AppendFormat(" AND {0}>='{1}'", _.LoginTime, FormatDateTime(Garvolor.Framework.Common.SafeCast.SafeCastDateTime(startTime)));
            }
            else if (!string.IsNullOrEmpty(endTime))
            {
                sb.AppendFormat(" AND {0}<='{1}'", _.LoginTime, FormatDateTime(Garvolor.Framework.Common.SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            return sb.ToString();
        }
        #endregion

        #region 业务操作
        #endregion

        #region 字段名
        /// <summary>
        /// 取得登录日志字段信息的快捷方式
        /// </summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            ///<summary>广告主登录名</summary>
            public static readonly Field AdvertisersName = FindByName("AdvertisersName");

            ///<summary>登录IP</summary>
            public static readonly Field LoginIP = FindByName("LoginIP");

            ///<summary>登录时间</summary>
            public static readonly Field LoginTime = FindByName("LoginTime");

            /// <summary>
            /// Serves every static Field above, each resolved by column name from Meta.Table when
            /// the nested class first initialises.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
