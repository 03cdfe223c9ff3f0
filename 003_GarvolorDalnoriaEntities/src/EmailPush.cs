/*
 * Maps the EmailPush table on the MASPBiz SQL Server connection to an XCode entity and adds query
 * helpers around it. Each row owns a set of EmailPushSendObject rows linked through EmailPushID.
 * That collection is loaded lazily on first access, and OnDelete removes it before the row itself.
 * SearchEmailByWhere builds WHERE text from optional subject, status and date inputs, counts the
 * matches to get the page total, then fetches one page. The sort order for that page comes from
 * FormatOrder, which checks each column against the table's fields. Typed properties raise change
 * notifications, while the string indexer reads and writes the same backing fields directly.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using NewLife;
using NewLife.Log;
using NewLife.Xml;
using Garvolor.Dalnoria.Entities;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web;
using System.Web.Security;
using Garvolor.Framework.Common;
using System.Text;
using System.Data.SqlClient;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>邮件推送</summary>
    [BindTable("EmailPush", Description = "邮件推送", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindIndex("PK_EMAILPUSH", true, "ID")]
    [BindRelation("ID", true, "EmailPushSendObject", "EmailPushID")]
    [DataObject]
    [Description("邮件推送")]
    [Serializable]
    public class EmailPush : BaseDalnoriaEntity<EmailPush>, IEmailPush
    {
        #region 对象操作

        /// <summary>
        /// Cached child rows for this push; it is excluded from binary serialization, and the
        /// matching property is excluded from XML, so the children are not carried along when an
        /// entity is serialized.
        /// </summary>
        [NonSerialized]
        private EntityList<EmailPushSendObject> _EmailPushSendObjects;

        /// <summary>已重载。</summary>
        /// <returns></returns>
        protected override Int32 OnDelete()
        {
            // Reading the property here may itself trigger the lazy load, so the child rows in the
            // database are fetched and deleted before the parent row is removed.
            if (EmailPushSendObjects != null) EmailPushSendObjects.Delete();

            // The parent delete runs only after the children are gone, and its affected-row count
            // is what this method returns.
            return base.OnDelete();
        }

        [XmlIgnore]
        public EntityList<EmailPushSendObject> EmailPushSendObjects
        {
            get
            {
                // The load runs when the cache is null or empty, the row has a real key (ID above
                // 0, so unsaved entities skip it), and no earlier load has set the Dirtys marker.
                if ((_EmailPushSendObjects == null || _EmailPushSendObjects.Count == 0) && ID > 0 && !Dirtys.ContainsKey("EmailPushSendObjects"))
                {
                    // Goes through EmailPushSendObject.FindAllByEmailPushID, so the rows come
                    // either from that type's entity cache or from a direct query, depending on
                    // its row count.
                    _EmailPushSendObjects = EmailPushSendObject.FindAllByEmailPushID(ID);
                    // Marking the key stops a second query on later reads even when the first load
                    // returned an empty list, since the emptiness check alone would retry every
                    // time.
                    Dirtys["EmailPushSendObjects"] = true;
                }
                return _EmailPushSendObjects;
            }
            // Assigning replaces the cached list but leaves the Dirtys marker untouched, so an
            // assigned null or empty list is not reloaded once a load has already happened.
            set { _EmailPushSendObjects = value; }
        }

        #endregion

        #region 扩展查询

        /// <summary>根据ID查找</summary>
        /// <param name="id">主键</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EmailPush FindByID(long id)
        {
            // Above 5000 rows the lookup goes straight to the database rather than scanning the
            // in-memory entity cache; at or below that, the cached entity list is searched.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }

        /// <summary>根据主题查询发送邮件列表</summary>
        /// <param name="subject"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static EntityList<EmailPush> SearchEmailByWhere(ref int totalPageCount, string subject, string status, string startDate, string endDate, string orderWhere = null,
            int pageIndex = 1, int pageSize = 1)
        {
            // Starting from the always-true " 1=1 " lets every optional filter below be appended
            // with a leading "and" no matter which ones are present.
            var sb = new StringBuilder(" 1=1 ");
            if (!string.IsNullOrEmpty(subject))
            {
                // The subject is wrapped in a contains-style LIKE pattern, so "report" matches any
                // subject with that text anywhere in it.
                sb.AppendFormat(" and {0} like '%{1}%' ", _.EmailSubject, SafeSql(subject));
            }
            int statusValue;
            // A status of "-1", an empty value or non-numeric text adds no status filter; for
            // example "2" appends "SendStatus = 2".
            if (!string.IsNullOrEmpty(status) && status != "-1" && int.TryParse(status, out statusValue))
            {
                sb.AppendFormat(" and {0} = {1} ", _.SendStatus, statusValue);
            }
            // Three date cases: both bounds, start only, or end only; when both are empty no time
            // filter is added.
            if (!string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                // The upper bound is the end date plus one day, so an end value given as a bare
                // day includes every send time on that day. The second arguments passed to
                // SafeCastDateTime are today's date for the start and the current time for the
                // end.
                sb.AppendFormat(" and {0} between '{1}' and '{2}' ", _.SendTime, startDate.SafeCastDateTime(DateTime.Now.Date), endDate.SafeCastDateTime(DateTime.Now).AddDays(1));
            }
            else if (!string.IsNullOrEmpty(startDate) && string.IsNullOrEmpty(endDate))
            {
                // Start only: keeps rows sent at or after the start value.
                sb.AppendFormat(" and {0} >= '{1}' ", _.SendTime, startDate.SafeCastDateTime(DateTime.Now.Date));
            }
            else if (!string.IsNullOrEmpty(endDate) && string.IsNullOrEmpty(startDate))
            {
                // End only: the same plus-one-day upper bound as the range case, compared with <=.
                sb.AppendFormat(" and {0} <= '{1}' ", _.SendTime, endDate.SafeCastDateTime(DateTime.Now).AddDays(1));
            }

            // The count query reuses the same WHERE text with no paging; GetPageCount turns that
            // row count and pageSize into the value written back through the ref parameter.
            totalPageCount = GetPageCount(FindCount(sb.ToString(), null, null, 0, 0), pageSize);
            // Rows skipped equal (pageIndex - 1) * pageSize; for example pageIndex 3 with pageSize
            // 20 skips 40 rows and returns up to 20. When FormatOrder rejects the order text it
            // yields null, and the query runs with no explicit sort.
            return FindAll(sb.ToString(),FormatOrder(orderWhere),null, (pageIndex - 1) * pageSize, pageSize);
        }

        /// <summary>
        /// Accepts a comma-separated sort list where each item is a column name known to the table,
        /// optionally in square brackets, followed by an optional asc or desc. Any item outside
        /// that shape makes the whole result null.
        /// </summary>
        private static String FormatOrder(String order)
        {
            // Null or empty input is passed back as it is, so an empty string stays empty rather
            // than becoming null.
            if (String.IsNullOrEmpty(order)) return order;

            var sb = new StringBuilder();
            // Each comma-separated item is checked on its own; for example "SendTime desc, [ID]"
            // becomes "SendTime desc,[ID]".
            foreach (var part in order.Split(','))
            {
                // Splitting on spaces, tabs and line breaks with empty entries removed tolerates
                // extra whitespace such as "ID   desc".
                var tokens = part.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // Blank items are skipped, so "ID,,SendTime" yields "ID,SendTime".
                if (tokens.Length == 0) continue;
                // More than a name and a direction, such as "ID desc extra", rejects the whole
                // order list.
                if (tokens.Length > 2) return null;

                // Brackets are stripped only for the lookup; the original token, brackets
                // included, is what gets written out below.
                var name = tokens[0].Trim('[', ']');
                // The name must match a field of the mapped table, otherwise the whole order is
                // discarded.
                if (name.Length == 0 || Meta.Table.FindByName(name) == null) return null;

                var dir = String.Empty;
                if (tokens.Length == 2)
                {
                    // Only asc or desc in any letter case is accepted as the second token; the
                    // token is then kept with its original casing.
                    if (!String.Equals(tokens[1], "asc", StringComparison.OrdinalIgnoreCase) &&
                        !String.Equals(tokens[1], "desc", StringComparison.OrdinalIgnoreCase)) return null;
                    dir = " " + tokens[1];
                }

                if (sb.Length > 0) sb.Append(',');
                // Items are rejoined with a bare comma and no space after it.
                sb.Append(tokens[0]).Append(dir);
            }
            // If every item was blank, for example ", ,", the result is null.
            return sb.Length > 0 ? sb.ToString() : null;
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
            // OnPropertyChanging decides whether the new value is accepted; only then is the field
            // stored and OnPropertyChanged raised. Every property in this region follows the same
            // pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _EmailSubject;
        /// <summary>邮件主题</summary>
        [DisplayName("邮件主题")]
        [Description("邮件主题")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(2, "EmailSubject", "邮件主题", null, "nvarchar(300)", 0, 0, true)]
        public virtual String EmailSubject
        {
            get { return _EmailSubject; }
            set { if (OnPropertyChanging("EmailSubject", value)) { _EmailSubject = value; OnPropertyChanged("EmailSubject"); } }
        }

        private Int32 _EmailType;
        /// <summary>邮件类型(0：自定义发送  1：系统自动发送)</summary>
        [DisplayName("邮件类型0：自定义发送1：系统自动发送")]
        [Description("邮件类型(0：自定义发送  1：系统自动发送)")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(3, "EmailType", "邮件类型(0：自定义发送  1：系统自动发送)", null, "int", 10, 0, false)]
        public virtual Int32 EmailType
        {
            get { return _EmailType; }
            set { if (OnPropertyChanging("EmailType", value)) { _EmailType = value; OnPropertyChanged("EmailType"); } }
        }

        private String _EmailContent;
        /// <summary>邮件内容</summary>
        [DisplayName("邮件内容")]
        [Description("邮件内容")]
        [DataObjectField(false, false, false, -1)]
        [BindColumn(4, "EmailContent", "邮件内容", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String EmailContent
        {
            get { return _EmailContent; }
            set { if (OnPropertyChanging("EmailContent", value)) { _EmailContent = value; OnPropertyChanged("EmailContent"); } }
        }

        private Boolean _IsRegularlySend;
        /// <summary>是否定时发送(0：否 1：是)</summary>
        [DisplayName("是否定时发送0：否1：是")]
        [Description("是否定时发送(0：否 1：是)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "IsRegularlySend", "是否定时发送(0：否 1：是)", "0", "bit", 0, 0, false)]
        public virtual Boolean IsRegularlySend
        {
            get { return _IsRegularlySend; }
            set { if (OnPropertyChanging("IsRegularlySend", value)) { _IsRegularlySend = value; OnPropertyChanged("IsRegularlySend"); } }
        }

        private DateTime _SendTime;
        /// <summary>发送时间</summary>
        [DisplayName("发送时间")]
        [Description("发送时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(6, "SendTime", "发送时间", null, "datetime", 3, 0, false)]
        public virtual DateTime SendTime
        {
            get { return _SendTime; }
            set { if (OnPropertyChanging("SendTime", value)) { _SendTime = value; OnPropertyChanged("SendTime"); } }
        }

        private Int32 _SendStatus;
        /// <summary>发送状态(0：草稿 1：待发送  2：发送成功  3：已删除 )</summary>
        [DisplayName("发送状态0：草稿1：待发送2：发送成功3：已删除")]
        [Description("发送状态(0：草稿 1：待发送  2：发送成功  3：已删除 )")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "SendStatus", "发送状态(0：草稿 1：待发送  2：发送成功  3：已删除 )", null, "int", 10, 0, false)]
        public virtual Int32 SendStatus
        {
            get { return _SendStatus; }
            set { if (OnPropertyChanging("SendStatus", value)) { _SendStatus = value; OnPropertyChanged("SendStatus"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(8, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private String _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(9, "CreatedBy", "创建者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(10, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(11, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private String _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(12, "ModifiedBy", "修改者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(13, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        #endregion

        #region 获取/设置 字段值

        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Maps column names to backing fields so callers can read by name. A name outside
                // these thirteen columns falls through to the base class indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "EmailSubject": return _EmailSubject;
                    case "EmailType": return _EmailType;
                    case "EmailContent": return _EmailContent;
                    case "IsRegularlySend": return _IsRegularlySend;
                    case "SendTime": return _SendTime;
                    case "SendStatus": return _SendStatus;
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
                // Writes go straight to the fields, skipping the change notification calls used by
                // the typed property setters.
                switch (name)
                {
                    // Convert.ToInt64 turns a null value into 0, so an ID set from null reads back
                    // as 0 and the lazy child load then stays off.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "EmailSubject": _EmailSubject = Convert.ToString(value); break;
                    case "EmailType": _EmailType = Convert.ToInt32(value); break;
                    case "EmailContent": _EmailContent = Convert.ToString(value); break;
                    case "IsRegularlySend": _IsRegularlySend = Convert.ToBoolean(value); break;
                    case "SendTime": _SendTime = Convert.ToDateTime(value); break;
                    case "SendStatus": _SendStatus = Convert.ToInt32(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToString(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToString(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Unknown names are handed to the base indexer rather than raising an error
                    // here.
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得邮件推送字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>邮件主题</summary>
            public static readonly Field EmailSubject = FindByName("EmailSubject");

            ///<summary>邮件类型(0：自定义发送  1：系统自动发送)</summary>
            public static readonly Field EmailType = FindByName("EmailType");

            ///<summary>邮件内容</summary>
            public static readonly Field EmailContent = FindByName("EmailContent");

            ///<summary>是否定时发送(0：否 1：是)</summary>
            public static readonly Field IsRegularlySend = FindByName("IsRegularlySend");

            ///<summary>发送时间</summary>
            public static readonly Field SendTime = FindByName("SendTime");

            ///<summary>发送状态(0：草稿 1：待发送  2：发送成功  3：已删除 )</summary>
            public static readonly Field SendStatus = FindByName("SendStatus");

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
            /// Resolves each column through the table metadata when the nested type is initialised.
            /// A name missing from the table leaves that static field null, the same null that
            /// FormatOrder tests for.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        #endregion
    }
}
