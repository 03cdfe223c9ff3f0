/*
 * Maps a SQL Server operation-log table to an XCode entity, with lookups by key and by
 * ADPlatformProviderID and a paged search over action type, operator name and operation time.
 * Column properties guard assignments with OnPropertyChanging and raise OnPropertyChanged, while
 * the string indexer accesses the backing fields directly. The nested _ class resolves each
 * column's Field once from Meta.Table, and SearchWhere uses those Fields to build condition text.
 * Search validates the sort, gets the matching row count through SearchCount to fill
 * totalPageCount, and then fetches one page. Both steps are built from the same filter arguments.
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
    /// <summary>日志-操作日志（MAS） ///</summary>
    [Serializable]
    [DataObject]
    [BindIndex("PK_MASOPERATIONLOG", true, "ID")]
    [BindIndex("IX_MASOperationLog_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindTable("MASOperationLog", Description = "日志-操作日志（MAS）", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [Description("日志-操作日志（MAS）")]
    public class MASOperationLog : BaseDalnoriaEntity<MASOperationLog>, IMASOperationLog
    {
        #region 属性

        #region 对象操作
        /// <summary>
        /// Holds the provider row this log points to through ADPlatformProviderID. It is filled on
        /// first read of the property below, and NonSerialized together with XmlIgnore keeps it out
        /// of serialized output.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // The lookup happens only while nothing is cached, the ID is positive and Dirtys
                // has no "ADPlatformProvider" entry. Setting that entry afterwards means a
                // provider that was not found is not looked up again.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = Garvolor.Dalnoria.Entities.ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Sets only the cached object, not ADPlatformProviderID, so the two are not kept in
            // step by this setter.
            set { _ADPlatformProvider = value; }
        }
        #endregion

        /// <summary>
        /// Identity primary key; DataObjectField marks it as both key and identity.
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
                // If OnPropertyChanging returns false, the field keeps its old value and no change
                // is reported; every setter in this class follows the same guard.
                if (OnPropertyChanging("ID", value))
                {
                    _ID = value; OnPropertyChanged("ID");
                }
            }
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
            set
            {
                if (OnPropertyChanging("ActionType", value))
                {
                    _ActionType = value; OnPropertyChanged("ActionType");
                }
            }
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
            set
            {
                if (OnPropertyChanging("OperationDetail", value))
                {
                    _OperationDetail = value; OnPropertyChanged("OperationDetail");
                }
            }
        }

        /// <summary>
        /// Backing field for the column that links to ADPlatformProvider through BindRelation and
        /// is indexed by IX_MASOperationLog_ADPlatformProviderID.
        /// </summary>
        private Int64 _ADPlatformProviderID;
        /// <summary>操作人ID</summary>
        [DisplayName("操作人ID")]
        [Description("操作人ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADPlatformProviderID", "操作人ID", null, "bigint", 19, 0, false)]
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
        /// <summary>操作人名称</summary>
        [DisplayName("操作人名称")]
        [Description("操作人名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(5, "ADPlatformProviderName", "操作人名称", null, "nvarchar(150)", 0, 0, true)]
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

        private String _OperationIP;
        /// <summary>操作IP</summary>
        [DisplayName("操作IP")]
        [Description("操作IP")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(6, "OperationIP", "操作IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String OperationIP
        {
            get { return _OperationIP; }
            set
            {
                if (OnPropertyChanging("OperationIP", value))
                {
                    _OperationIP = value; OnPropertyChanged("OperationIP");
                }
            }
        }

        private DateTime _OperationTime;
        /// <summary>操作时间</summary>
        [DisplayName("操作时间")]
        [Description("操作时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(7, "OperationTime", "操作时间", null, "datetime", 3, 0, false)]
        public virtual DateTime OperationTime
        {
            get { return _OperationTime; }
            set
            {
                if (OnPropertyChanging("OperationTime", value))
                {
                    _OperationTime = value; OnPropertyChanged("OperationTime");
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
                // The switch covers the seven mapped columns by property name; unknown names are
                // handled by the base indexer.
                switch (name)
                {
                    case "ID" : return _ID;
                    case "ActionType" : return _ActionType;
                    case "OperationDetail" : return _OperationDetail;
                    case "ADPlatformProviderID" : return _ADPlatformProviderID;
                    case "ADPlatformProviderName" : return _ADPlatformProviderName;
                    case "OperationIP" : return _OperationIP;
                    case "OperationTime" : return _OperationTime;
                    default: return base[name];
                }
            }
            set
            {
                // Writes here bypass the change tracking that the property setters perform.
                // Convert maps a null value to 0, String.Empty or DateTime.MinValue, depending on
                // the field type.
                switch (name)
                {
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "ActionType" : _ActionType = Convert.ToString(value); break;
                    case "OperationDetail" : _OperationDetail = Convert.ToString(value); break;
                    case "ADPlatformProviderID" : _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderName" : _ADPlatformProviderName = Convert.ToString(value); break;
                    case "OperationIP" : _OperationIP = Convert.ToString(value); break;
                    case "OperationTime" : _OperationTime = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得日志-操作日志（MAS）字段信息的快捷方式</summary>
        public class _ {
            
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");
            
            /// <summary>动作类型</summary>
            public static readonly Field ActionType = FindByName("ActionType");
            
            /// <summary>操作详情</summary>
            public static readonly Field OperationDetail = FindByName("OperationDetail");
            
            /// <summary>操作人ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");
            
            /// <summary>操作人名称</summary>
            public static readonly Field ADPlatformProviderName = FindByName("ADPlatformProviderName");
            
            /// <summary>操作IP</summary>
            public static readonly Field OperationIP = FindByName("OperationIP");
            
            /// <summary>操作时间</summary>
            public static readonly Field OperationTime = FindByName("OperationTime");
            
            /// <summary>
            /// Resolves each Field above from Meta.Table by the name passed to it when the nested
            /// class initializes.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MASOperationLog FindByID(Int64 id)
        {
            // Chooses the source by table size: more than 5000 rows sends the query to the
            // database, while 5000 or fewer is answered from Meta.Cache.Entities.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据操作人ID查找</summary>
        /// <param name="adplatformproviderid">操作人ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MASOperationLog> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Same 5000-row switch; the cached path returns every cached row whose
            // ADPlatformProviderID equals the argument.
            if (Meta.Count > 5000) return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="selectOperation"></param>
        /// <param name="oprationWhere"></param>
        /// <param name="orderClause"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<MASOperationLog> Search(string startTime, string endTime, string selectOperation, string oprationWhere, string orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            // An empty list is returned in place of null, so callers can iterate without a null
            // check.
            EntityList<MASOperationLog> list = new EntityList<MASOperationLog>();
            try
            {
                // Falls back to newest OperationTime first when the sort is empty or names an
                // unknown column or direction.
                if (String.IsNullOrEmpty(orderClause) || !IsValidOrderClause(orderClause))
                {
                    orderClause = MASOperationLog._.OperationTime + " DESC";
                }
                // SearchCount gets the same four filter arguments as SearchWhere below, so the
                // page count is computed over exactly the rows being paged.
                totalPageCount = GetPageCount(SearchCount(startTime, endTime, selectOperation, oprationWhere, null, 0, 0), pageSize);
                // The offset is (pageIndex - 1) * pageSize. With the defaults, pageIndex 1 and
                // pageSize 1, it reads one row from offset 0; pageIndex 4 with pageSize 10 skips
                // 30 rows.
                list = FindAll(SearchWhere(startTime, endTime, selectOperation, oprationWhere), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                if (list == null)
                {
                    list = new EntityList<MASOperationLog>();
                }
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception unchanged, keeping its stack trace.
                throw;
            }
            return list;
        }

        /// <summary>
        /// 搜索数量
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="selectOperation"></param>
        /// <param name="oprationWhere"></param>
        /// <param name="orderClause"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <returns></returns>
        public static int SearchCount(string startTime, string endTime, string selectOperation, string oprationWhere, string orderClause, int startRowIndex, int maximumRows)
        {
            // Counts over the SearchWhere condition only, without sort or paging.
            return FindCount(SearchWhere(startTime, endTime, selectOperation, oprationWhere), null, null, 0, 0);
        }

        /// <summary>
        /// Checks each comma-separated sort item. It must split on spaces or tabs into one or two
        /// tokens, the first token (with brackets at either end removed) must be a column in
        /// Meta.Table, and any second token must be ASC or DESC, ignoring case. "OperationTime
        /// DESC,ID" passes; "OperationTime DOWN" fails on the direction.
        /// </summary>
        private static Boolean IsValidOrderClause(String orderClause)
        {
            foreach (String item in orderClause.Split(','))
            {
                String[] parts = item.Trim().Split(new Char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // An empty item, for example from a trailing comma, gives zero tokens and fails
                // here, as does an item with more than two tokens.
                if (parts.Length < 1 || parts.Length > 2) return false;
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
        /// <param name="selectOperation"></param>
        /// <param name="oprationWhere"></param>
        /// <returns></returns>
        private static string SearchWhere(string startTime, string endTime, string selectOperation, string oprationWhere)
        {
            StringBuilder builder = new StringBuilder();
            // An always-true start, so each optional filter can be appended with " AND" regardless
            // of which others were added.
            builder.Append(" 1=1");
            // The text filter applies only when oprationWhere has text; selectOperation then picks
            // the column it is matched against.
            if (!string.IsNullOrEmpty(oprationWhere))
            {
                // Only "ActionType" and "LoginUserName" add a condition; any other selectOperation
                // value, including null, leaves the text filter out.
                switch (selectOperation)
                {
                    case "ActionType":
                        builder.AppendFormat(" AND {0} LIKE '%{1}%'", MASOperationLog._.ActionType, SafeSql(oprationWhere));
                        break;
                    case "LoginUserName":
                        // "LoginUserName" searches ADPlatformProviderName, the stored operator
                        // name, as a substring after SafeSql.
                        builder.AppendFormat(" AND {0} LIKE '%{1}%'", MASOperationLog._.ADPlatformProviderName, SafeSql(oprationWhere));
                        break;
                }
            }
            if (!string.IsNullOrEmpty(startTime) && !string.IsNullOrEmpty(endTime))
            {
                // The upper bound is endTime moved one day later, so the inclusive BETWEEN also
                // covers rows stamped during the end day. An endTime of day D with no time part
                // becomes midnight at the start of day D+1.
                builder.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", MASOperationLog._.OperationTime, FormatDateTime(startTime), FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            else if (!string.IsNullOrEmpty(startTime))
            {
                // Only a start bound: rows with OperationTime at or after it.
                builder.AppendFormat(" AND {0}>='{1}'", MASOperationLog._.OperationTime, FormatDateTime(startTime));
            }
            else if (!string.IsNullOrEmpty(endTime))
            {
                // Only an end bound: the same one-day shift, giving rows at or before the day
                // after endTime.
                builder.AppendFormat(" AND {0}<='{1}'", MASOperationLog._.OperationTime, FormatDateTime(SafeCast.SafeCastDateTime(endTime).AddDays(1)));
            }
            // Condition text without the WHERE keyword, consumed by both FindAll and FindCount.
            return builder.ToString();
        }
        #endregion
    }
}
