/*
 * Maps the ASSOperationLog SQL Server table to an entity that records which advertiser performed
 * which action, with details, IP and time, and offers lookups plus a paged, filtered search.
 * Single-row and per-advertiser lookups read the in-memory entity cache while the table holds 5000
 * rows or fewer, and query the database above that. Search first checks the caller's order clause
 * with IsOrderClause, then counts matching rows and fetches one page. Both the count and the page
 * use the same WHERE text from SearchWhere, so the page count and the page contents agree. The
 * nested _ class holds the field metadata that every query here builds on.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using NewLife.Log;
using XCode;
using XCode.Configuration;
using System.Web.Script.Serialization;
using XCode.Cache;
using System.ComponentModel;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>日志-操作日志（ASS）</summary>
    [Serializable]
    [DataObject]
    [Description("日志-操作日志（ASS）")]
    [BindIndex("IX_ASSOperationLog_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("PK_ASSOPERATIONLOG", true, "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ASSOperationLog", Description = "日志-操作日志（ASS）", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ASSOperationLog : BaseDalnoriaEntity<ASSOperationLog>, IASSOperationLog
    {
        #region 对象操作

        #region 扩展属性

        /// <summary>操作人</summary>
        [NonSerialized]
        private Advertisers _Advertisers;

        /// <summary>操作人</summary>
        [System.Xml.Serialization.XmlIgnore]
        public Advertisers Advertisers
        {
            // Loads the operator lazily. The first read with a positive AdvertisersID looks it up
            // and records the attempt under the key "Advertisers" in Dirtys, so a lookup that
            // found nothing is not repeated on later reads. With an AdvertisersID of zero or less,
            // nothing is loaded and the getter returns whatever was assigned, which is null by
            // default.
            get
            {
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // Assigning changes neither AdvertisersID nor the Dirtys marker, so setting null after
            // a lookup makes the getter return null without reloading.
            set { _Advertisers = value; }
        }
        #endregion

        #region 扩展查询

        /// <summary>根据ID查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ASSOperationLog FindByID(Int64 id)
        {
            // Above 5000 rows the lookup is a database query. At 5000 or fewer it searches the
            // cached entity list in memory, which avoids a round trip while the table is small.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主ID查找所有日志</summary>
        /// <param name="advertisersid">操作人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ASSOperationLog> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same 5000-row switch as FindByID, so the list comes either from a database
            // query or from filtering the cached entities.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid);
            else
                return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        /// <summary>
        /// 根据筛选条件查询日志
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="selectOperation">查询条件key</param>
        /// <param name="oprationWhere">查询条件值</param>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<ASSOperationLog> Search(string startTime, string endTime, string selectOperation, string oprationWhere, string orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<ASSOperationLog> list = new EntityList<ASSOperationLog>();
            try
            {
                // An empty order clause, or one that IsOrderClause rejects, falls back to newest
                // first by OperationTime. As a result, only this table's column names, each
                // optionally followed by ASC or DESC, ever reach the ORDER BY.
                if (string.IsNullOrEmpty(orderClause) || !IsOrderClause(orderClause))
                {
                    orderClause = _.OperationTime + " DESC";
                }

                // The total match count is turned into a page count for pageSize before the page
                // is fetched. Because totalPageCount is a ref parameter, one call gives the caller
                // both the rows and the number of pages.
                totalPageCount = GetPageCount(SearchCount(startTime, endTime, selectOperation, oprationWhere, null, 0, 0), pageSize);
                // Skips (pageIndex - 1) * pageSize rows and takes pageSize rows. For example,
                // pageIndex 3 with pageSize 20 skips 40 rows and returns rows 41 to 60. With the
                // defaults of 1 and 1 it returns only the first row.
                list = FindAll(SearchWhere(startTime, endTime, selectOperation, oprationWhere), orderClause, null, (pageIndex - 1) * pageSize, pageSize);

                #region 整理返回数据
                // Ensures callers get an empty list rather than null when FindAll returns nothing.
                if (list == null)
                {
                    list = new EntityList<ASSOperationLog>();
                }
                #endregion
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so errors from counting or fetching
                // reach the caller unchanged.
                throw;
            }
            return list;
        }
        /// <summary>
        /// 统计日志
        /// </summary>
        /// <param name="startTime">开始时间</param>
        /// <param name="selectOperation">查询条件key</param>
        /// <param name="oprationWhere">查询条件值</param>
        public static int SearchCount(string startTime, string endTime, string selectOperation, string oprationWhere, string orderClause, int startRowIndex, int maximumRows)
        {
            // Counts rows matching the same WHERE text that Search pages through, with no ordering
            // or paging, so the total covers exactly the rows the pages can show.
            return FindCount(SearchWhere(startTime, endTime, selectOperation, oprationWhere), null, null, 0, 0);
        }

        /// <summary>
        /// 判断排序子句是否只由本表字段名及ASC/DESC组成
        /// </summary>
        private static bool IsOrderClause(string orderClause)
        {
            // Each comma-separated part must hold one or two whitespace-separated tokens: a column
            // of this table, then optionally ASC or DESC in any letter case. For example,
            // "[OperationTime] desc, ID" passes. "ID ASC, " fails because its last part is empty,
            // and "ID DESC X" fails because it has three tokens.
            foreach (string part in orderClause.Split(','))
            {
                string[] tokens = part.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0 || tokens.Length > 2) return false;
                // Strips leading '[' and trailing ']' so a bracketed name such as "[ID]" is
                // checked against the table as ID.
                string name = tokens[0].TrimStart('[').TrimEnd(']');
                if (Meta.Table.FindByName(name) == null) return false;
                if (tokens.Length == 2
                    && !tokens[1].Equals("ASC", StringComparison.OrdinalIgnoreCase)
                    && !tokens[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

        /// <summary>
        /// SQL where条件
        /// </summary>
        private static string SearchWhere(string startTime, string endTime, string selectOperation, string oprationWhere)
        {
            StringBuilder sbWhere = new StringBuilder();
            // The constant 1=1 lets every later condition start with AND, whether or not an
            // earlier one was added. With no filters at all, the clause matches every row.
            sbWhere.Append(" 1=1");
            if (!string.IsNullOrEmpty(oprationWhere))
            {
                // The keyword filter applies only when oprationWhere is non-empty and
                // selectOperation is one of the two keys below; any other key adds no condition.
                // The value goes through SafeSql and is wrapped in % on both sides, so it matches
                // anywhere in the column.
                switch (selectOperation)
                {
                    case "ActionType":
                        sbWhere.AppendFormat(" AND {0} LIKE '%{1}%'", _.ActionType, SafeSql(oprationWhere));
                        break;
                    // The LoginUserName key filters on the AdvertisersName column.
                    case "LoginUserName":
                        sbWhere.AppendFormat(" AND {0} LIKE '%{1}%'", _.AdvertisersName, SafeSql(oprationWhere));
                        break;
                }
            }
            if ((!string.IsNullOrEmpty(startTime)) && (!string.IsNullOrEmpty(endTime)))
            {
                // When both bounds are given, the end is moved forward one day. The BETWEEN upper
                // limit therefore lands on the start of the following day, and entries logged at
                // any time on the end day are included.
                sbWhere.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", _.OperationTime, FormatDateTime(SafeCast.SafeCastDateTime(startTime)), FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            else if (!string.IsNullOrEmpty(startTime))
            {
                // With only a start time, the lower bound is inclusive and there is no upper
                // limit.
                sbWhere.AppendFormat(" AND {0}>='{1}'", _.OperationTime, FormatDateTime(SafeCast.SafeCastDateTime(startTime)));
            }
            else if (!string.IsNullOrEmpty(endTime))
            {
                // With only an end time, it applies the same one-day shift as the two-bound case,
                // so the whole end day is included.
                sbWhere.AppendFormat(" AND {0}<='{1}'", _.OperationTime, FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            return sbWhere.ToString();
        }

        #endregion

        #endregion

        #region 属性

        /// <summary>
        /// Primary key, generated by the database as an identity column.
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
            // Stores the value only when OnPropertyChanging allows it, then raises
            // OnPropertyChanged. Every mapped property below follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _ActionType;
        /// <summary>动作类型</summary>
        [DisplayName("动作类型")]
        [Description("动作类型")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "ActionType", "动作类型", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ActionType
        {
            get { return _ActionType; }
            set { if (OnPropertyChanging("ActionType", value)) { _ActionType = value; OnPropertyChanged("ActionType"); } }
        }

        private String _OperationDetail;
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

        private Int64 _AdvertisersID;
        /// <summary>操作人ID</summary>
        [DisplayName("操作人ID")]
        [Description("操作人ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "AdvertisersID", "操作人ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private String _AdvertisersName;
        /// <summary>操作人名称</summary>
        [DisplayName("操作人名称")]
        [Description("操作人名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(5, "AdvertisersName", "操作人名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String AdvertisersName
        {
            get { return _AdvertisersName; }
            set { if (OnPropertyChanging("AdvertisersName", value)) { _AdvertisersName = value; OnPropertyChanged("AdvertisersName"); } }
        }

        private String _OperationIP;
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

        /// <summary>
        /// The column used for the default newest-first order and for every date filter in
        /// SearchWhere.
        /// </summary>
        private DateTime _OperationTime;
        /// <summary>操作时间</summary>
        [DisplayName("操作时间")]
        [Description("操作时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(7, "OperationTime", "操作时间", null, "datetime", 3, 0, false)]
        public virtual DateTime OperationTime
        {
            get { return _OperationTime; }
            set { if (OnPropertyChanging("OperationTime", value)) { _OperationTime = value; OnPropertyChanged("OperationTime"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Maps each column name to its backing field and passes any other name to the base
            // indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "ActionType": return _ActionType;
                    case "OperationDetail": return _OperationDetail;
                    case "AdvertisersID": return _AdvertisersID;
                    case "AdvertisersName": return _AdvertisersName;
                    case "OperationIP": return _OperationIP;
                    case "OperationTime": return _OperationTime;
                    default: return base[name];
                }
            }
            // Writes the backing fields directly through Convert, so it skips the
            // OnPropertyChanging and OnPropertyChanged calls that the typed setters make.
            // Convert.ToInt64 turns null into 0, and Convert.ToDateTime turns null into
            // DateTime.MinValue.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ActionType": _ActionType = Convert.ToString(value); break;
                    case "OperationDetail": _OperationDetail = Convert.ToString(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "AdvertisersName": _AdvertisersName = Convert.ToString(value); break;
                    case "OperationIP": _OperationIP = Convert.ToString(value); break;
                    case "OperationTime": _OperationTime = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得日志-操作日志（ASS）字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>动作类型</summary>
            public static readonly Field ActionType = FindByName("ActionType");

            /// <summary>操作详情</summary>
            public static readonly Field OperationDetail = FindByName("OperationDetail");

            /// <summary>操作人ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>操作人名称</summary>
            public static readonly Field AdvertisersName = FindByName("AdvertisersName");

            /// <summary>操作IP</summary>
            public static readonly Field OperationIP = FindByName("OperationIP");

            /// <summary>操作时间</summary>
            public static readonly Field OperationTime = FindByName("OperationTime");

            /// <summary>
            /// Each static field above is resolved by name from the table metadata when _ is first
            /// initialized. IsOrderClause relies on the same lookup returning null for a name that
            /// is not a column.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
