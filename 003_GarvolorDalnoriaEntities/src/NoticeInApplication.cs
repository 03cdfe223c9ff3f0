/*
 * Maps the NoticeInApplication link table, where each row ties one Notice to one SystemApplication
 * by their IDs. Both sides are reached through lazily loaded properties that record in Dirtys that
 * a load was already tried. Lookups by ID, by notice or by application query the database once the
 * table exceeds 5000 rows and filter the entity cache otherwise. Notice uses FindAllByNoticeID to
 * load and delete its links, and column access follows the same field, property and string-indexer
 * layout as Notice.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>公告应用关系管理</summary>
    [Serializable]
    [DataObject]
    [Description("公告应用关系管理")]
    [BindIndex("IX_NoticeInApplication_SystemApplicationID", false, "SystemApplicationID")]
    [BindIndex("PK_NOTICEINAPPLICATION", true, "ID")]
    [BindIndex("IX_NoticeInApplication_NoticeID", false, "NoticeID")]
    [BindRelation("SystemApplicationID", false, "SystemApplication", "ID")]
    [BindRelation("NoticeID", false, "Notice", "ID")]
    [BindTable("NoticeInApplication", Description = "公告应用关系管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class NoticeInApplication : BaseDalnoriaEntity<NoticeInApplication>, INoticeInApplication
    {
        #region 扩展属性
        [NonSerialized]
        private Notice _Notice;
        /// <summary>
        /// 公告
        /// </summary>
        [XmlIgnore]
        public Notice Notice
        {
            get
            {
                // Loads only while the field is null and NoticeID is above 0; the Dirtys marker
                // stops a second lookup even when the first returned null.
                if (_Notice == null && NoticeID > 0 && !Dirtys.ContainsKey("Notice"))
                {
                    _Notice = Notice.FindByID(NoticeID);
                    Dirtys["Notice"] = true;
                }
                return _Notice;
            }
            // Setting the field leaves the Dirtys marker as it is, so a value set here is returned
            // without a lookup.
            set { _Notice = value; }
        }

        [NonSerialized]
        private SystemApplication _SystemApplication;
        /// <summary>
        /// 系统应用
        /// </summary>
        [XmlIgnore]
        public SystemApplication SystemApplication
        {
            get
            {
                if (_SystemApplication == null && SystemApplicationID > 0 && !Dirtys.ContainsKey("SystemApplication"))
                {
                    // Same one-time rule for the application, looked up through
                    // SystemApplication.FindByID.
                    _SystemApplication = SystemApplication.FindByID(SystemApplicationID);
                    Dirtys["SystemApplication"] = true;
                }
                return _SystemApplication;
            }
            set { _SystemApplication = value; }
        }

        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static NoticeInApplication FindByID(Int64 id)
        {
            // At or below 5000 rows the cached entity list is searched instead of querying.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// 根据公告查询
        /// </summary>
        /// <param name="noticeid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<NoticeInApplication> FindAllByNoticeID(Int64 noticeid)
        {
            // Returns every link of one notice; with 5000 rows or fewer the cached list is
            // filtered, so a notice linked to three applications gives three entries.
            if (Meta.Count > 5000) return FindAll(_.NoticeID, noticeid);

            return Meta.Cache.Entities.FindAll(_.NoticeID, noticeid);
        }

        /// <summary>
        /// 根据系统应用查询
        /// </summary>
        /// <param name="systemapplicationid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<NoticeInApplication> FindAllBySystemApplicationID(Int64 systemapplicationid)
        {
            // Same threshold rule, keyed on the application ID instead of the notice ID.
            if (Meta.Count > 5000) return FindAll(_.SystemApplicationID, systemapplicationid);

            return Meta.Cache.Entities.FindAll(_.SystemApplicationID, systemapplicationid);
        }
        #endregion

        #region 复杂条件查询
        /// <summary>
        /// Adds key-based conditions through SearchWhereByKeys and returns the expression as text;
        /// a null or empty key adds nothing.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression where = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);
            return where;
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
            // Setters assign only when OnPropertyChanging returns true and then raise
            // OnPropertyChanged, for all three columns.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _SystemApplicationID;
        /// <summary>系统应用ID</summary>
        [DisplayName("系统应用ID")]
        [Description("系统应用ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "SystemApplicationID", "系统应用ID", null, "bigint", 19, 0, false)]
        public virtual Int64 SystemApplicationID
        {
            get { return _SystemApplicationID; }
            set { if (OnPropertyChanging("SystemApplicationID", value)) { _SystemApplicationID = value; OnPropertyChanged("SystemApplicationID"); } }
        }

        private Int64 _NoticeID;
        /// <summary>公告ID</summary>
        [DisplayName("公告ID")]
        [Description("公告ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "NoticeID", "公告ID", null, "bigint", 19, 0, false)]
        public virtual Int64 NoticeID
        {
            get { return _NoticeID; }
            set { if (OnPropertyChanging("NoticeID", value)) { _NoticeID = value; OnPropertyChanged("NoticeID"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "SystemApplicationID": return _SystemApplicationID;
                    case "NoticeID": return _NoticeID;
                    default: return base[name];
                }
            }
            set
            {
                // Writes convert and store straight into the fields without change notifications;
                // Convert.ToInt64 of null gives 0.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "SystemApplicationID": _SystemApplicationID = Convert.ToInt64(value); break;
                    case "NoticeID": _NoticeID = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得公告应用关系管理字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Handles are resolved once from the table metadata and are used by the finders above
            /// as the field to match.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field SystemApplicationID = FindByName("SystemApplicationID");
            public static readonly Field NoticeID = FindByName("NoticeID");

            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
