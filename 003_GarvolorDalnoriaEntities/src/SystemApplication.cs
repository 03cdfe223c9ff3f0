/*
 * Maps one row of the SystemApplication table to an XCode entity and adds lookups over that table.
 * Each column has a backing field and a property whose setter goes through
 * OnPropertyChanging/OnPropertyChanged, so the base entity can track changes. A string indexer
 * gives the persistence layer access to the same fields by column name. Four child collections are
 * loaded lazily by this row's ID and are deleted before the row itself. Static helpers find rows
 * by ID, build a dropdown list, run a paged search with a checked sort clause, and test a code or
 * name for duplicates against the entity cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using NewLife.Log;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Data.Common;
using System.Web.Mvc;
using Garvolor.Framework.Common;
using System.ComponentModel.DataAnnotations;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>系统应用管理</summary>
    [Serializable]
    [DataObject]
    [Description("系统应用管理")]
    [BindIndex("PK_SYSTEMAPPLICATION", true, "ID")]
    [BindRelation("ID", true, "ContactUsInApplication", "SystemApplicationID")]
    [BindRelation("ID", true, "CooperationPartnersInApplication", "SystemApplicationID")]
    [BindRelation("ID", true, "Module", "SystemApplicationID")]
    [BindRelation("ID", true, "NoticeInApplication", "SystemApplicationID")]
    [BindTable("SystemApplication", Description = "系统应用管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class SystemApplication : BaseDalnoriaEntity<SystemApplication>, ISystemApplication
    {
        #region 属性
        /// <summary>
        /// Primary key, filled by the database identity column; zero until the row is saved, and
        /// the lazy child loaders below only query when it is greater than zero.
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
            // Assigns the field and raises OnPropertyChanged only when OnPropertyChanging returns
            // true. Otherwise the value is silently left unchanged. The other properties follow
            // the same pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _AppCode;
        /// <summary>应用Key</summary>
        [DisplayName("应用Key")]
        [Description("应用Key")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "AppCode", "应用Key", null, "nvarchar(100)", 0, 0, true)]
        [Required(ErrorMessage = "应用Key不能为空！")]
        [StringLength(100, ErrorMessage = "最大长度为100个字符")]
        public virtual String AppCode
        {
            get { return _AppCode; }
            set { if (OnPropertyChanging("AppCode", value)) { _AppCode = value; OnPropertyChanged("AppCode"); } }
        }

        private String _AppName;
        /// <summary>应用名称</summary>
        [DisplayName("应用名称")]
        [Description("应用名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "AppName", "应用名称", null, "nvarchar(100)", 0, 0, true)]
        [Required(ErrorMessage = "应用名称不能为空！")]
        [StringLength(100, ErrorMessage = "最大长度为100个字符")]
        public virtual String AppName
        {
            get { return _AppName; }
            set { if (OnPropertyChanging("AppName", value)) { _AppName = value; OnPropertyChanged("AppName"); } }
        }

        private String _AppDescription;
        /// <summary>应用说明</summary>
        [DisplayName("应用说明")]
        [Description("应用说明")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(4, "AppDescription", "应用说明", "", "nvarchar(300)", 0, 0, true)]
        [StringLength(300, ErrorMessage = "最大长度为300个字符")]
        public virtual String AppDescription
        {
            get { return _AppDescription; }
            set { if (OnPropertyChanging("AppDescription", value)) { _AppDescription = value; OnPropertyChanged("AppDescription"); } }
        }

        private String _AppWebSite;
        /// <summary>访问地址</summary>
        [DisplayName("访问地址")]
        [Description("访问地址")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(5, "AppWebSite", "访问地址", "", "nvarchar(300)", 0, 0, true)]
        [StringLength(300, ErrorMessage = "最大长度为300个字符")]
        public virtual String AppWebSite
        {
            get { return _AppWebSite; }
            set { if (OnPropertyChanging("AppWebSite", value)) { _AppWebSite = value; OnPropertyChanged("AppWebSite"); } }
        }

        /// <summary>
        /// Column default is "0", so rows inserted without this column are not the default
        /// application.
        /// </summary>
        private Boolean _IsDefault;
        /// <summary>是否默认</summary>
        [DisplayName("是否默认")]
        [Description("是否默认")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "IsDefault", "是否默认", "0", "bit", 0, 0, false)]
        public virtual Boolean IsDefault
        {
            get { return _IsDefault; }
            set { if (OnPropertyChanging("IsDefault", value)) { _IsDefault = value; OnPropertyChanged("IsDefault"); } }
        }

        /// <summary>
        /// Column default is "1", so new rows count as effective. GetAllSystemApplication only
        /// lists rows where this is true.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Soft-delete flag with column default "0". The search and duplicate check skip rows where
        /// it is true, while OnDelete performs a real delete.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(9, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(11, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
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
        [BindColumn(12, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(13, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(14, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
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
                // Unknown names fall through to the base indexer, so extra non-column values
                // remain readable by name.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AppCode": return _AppCode;
                    case "AppName": return _AppName;
                    case "AppDescription": return _AppDescription;
                    case "AppWebSite": return _AppWebSite;
                    case "IsDefault": return _IsDefault;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    default: return base[name];
                }
            }
            // Writes the backing fields directly, without OnPropertyChanging or OnPropertyChanged,
            // so values set this way raise no change events. Convert maps null to 0, false,
            // DateTime.MinValue or an empty string, and Convert.ToBoolean("1") throws
            // FormatException because only "True" or "False" strings parse.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AppCode": _AppCode = Convert.ToString(value); break;
                    case "AppName": _AppName = Convert.ToString(value); break;
                    case "AppDescription": _AppDescription = Convert.ToString(value); break;
                    case "AppWebSite": _AppWebSite = Convert.ToString(value); break;
                    case "IsDefault": _IsDefault = Convert.ToBoolean(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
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
        /// <summary>取得系统应用管理字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>应用Key</summary>
            public static readonly Field AppCode = FindByName("AppCode");

            ///<summary>应用名称</summary>
            public static readonly Field AppName = FindByName("AppName");

            ///<summary>应用说明</summary>
            public static readonly Field AppDescription = FindByName("AppDescription");

            ///<summary>访问地址</summary>
            public static readonly Field AppWebSite = FindByName("AppWebSite");

            ///<summary>是否默认</summary>
            public static readonly Field IsDefault = FindByName("IsDefault");

            ///<summary>是否有效(0：无效 1：有效)</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

            ///<summary>是否删除(0：未删除 1：已删除)</summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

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
            /// Resolves each static field by column name from the table metadata when the nested
            /// class is first touched. A name with no matching column leaves that field holding
            /// whatever FindByName returns for a miss.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Child collections are marked NonSerialized and XmlIgnore, so they are left out of binary
        /// and XML serialization and are reloaded on demand after deserialization.
        /// </summary>
        [NonSerialized]
        private EntityList<ContactUsInApplication> _ContactUsInApplications;
        [XmlIgnore]
        public EntityList<ContactUsInApplication> ContactUsInApplications
        {
            get
            {
                // Loads only when the list is null or empty, the row has been saved (ID > 0), and
                // no load marker exists yet. The "ContactUsInApplications" key in Dirtys records
                // that a load happened, so an application with zero contacts queries once and then
                // keeps returning the empty list.
                if ((_ContactUsInApplications == null || _ContactUsInApplications.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ContactUsInApplications"))
                {
                    _ContactUsInApplications = ContactUsInApplication.FindAllBySystemApplicationID(ID);
                    Dirtys["ContactUsInApplications"] = true;
                }
                return _ContactUsInApplications;
            }
            // The setter does not touch the Dirtys marker, so once a load has happened, assigning
            // null or an empty list here is returned as-is and does not trigger a reload.
            set { _ContactUsInApplications = value; }
        }

        [NonSerialized]
        private EntityList<CooperationPartnersInApplication> _CooperationPartnersInApplications;
        [XmlIgnore]
        public EntityList<CooperationPartnersInApplication> CooperationPartnersInApplications
        {
            get
            {
                // Same lazy-load rule as ContactUsInApplications, keyed by
                // "CooperationPartnersInApplications" in Dirtys.
                if ((_CooperationPartnersInApplications == null || _CooperationPartnersInApplications.Count == 0) && ID > 0 && !Dirtys.ContainsKey("CooperationPartnersInApplications"))
                {
                    _CooperationPartnersInApplications = CooperationPartnersInApplication.FindAllBySystemApplicationID(ID);
                    Dirtys["CooperationPartnersInApplications"] = true;
                }
                return _CooperationPartnersInApplications;
            }
            set { _CooperationPartnersInApplications = value; }
        }

        [NonSerialized]
        private EntityList<Module> _Modules;
        [XmlIgnore]
        public EntityList<Module> Modules
        {
            get
            {
                // Same lazy-load rule, keyed by "Modules". For example, with ID = 7 and no
                // modules: the first read runs FindAllBySystemApplicationID(7) and sets the
                // marker, and the second read skips the query.
                if ((_Modules == null || _Modules.Count == 0) && ID > 0 && !Dirtys.ContainsKey("Modules"))
                {
                    _Modules = Module.FindAllBySystemApplicationID(ID);
                    Dirtys["Modules"] = true;
                }
                return _Modules;
            }
            set { _Modules = value; }
        }

        [NonSerialized]
        private EntityList<NoticeInApplication> _NoticeInApplications;
        [XmlIgnore]
        public EntityList<NoticeInApplication> NoticeInApplications
        {
            get
            {
                // Same lazy-load rule, keyed by "NoticeInApplications" in Dirtys.
                if ((_NoticeInApplications == null || _NoticeInApplications.Count == 0) && ID > 0 && !Dirtys.ContainsKey("NoticeInApplications"))
                {
                    _NoticeInApplications = NoticeInApplication.FindAllBySystemApplicationID(ID);
                    Dirtys["NoticeInApplications"] = true;
                }
                return _NoticeInApplications;
            }
            set { _NoticeInApplications = value; }
        }

        /// <summary>
        /// Reading each property may query the database first, so the children of a saved row are
        /// loaded and deleted before base.OnDelete removes the row. Reversing the order would
        /// remove the parent while child rows still reference its ID.
        /// </summary>
        protected override int OnDelete()
        {
            if (ContactUsInApplications != null) ContactUsInApplications.Delete();
            if (CooperationPartnersInApplications != null) CooperationPartnersInApplications.Delete();
            if (Modules != null) Modules.Delete();
            if (NoticeInApplications != null) NoticeInApplications.Delete();
            return base.OnDelete();
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>系统应用管理</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static SystemApplication FindByID(long id)
        {
            // Above 5000 rows the lookup queries the database. At 5000 or fewer it scans the
            // whole-table entity cache, which may lag the database until the cache refreshes.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else
            {
                return Meta.Cache.Entities.Find(_.ID, id);
            }
        }

        /// <summary>
        /// 获取所有系统应用
        /// </summary>
        /// <param name="saID"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetAllSystemApplication(long saID)
        {
            // The raw SQL selects only AppName and id from rows not soft-deleted and effective.
            // The other properties of these entities therefore keep their defaults and must not be
            // read here.
            EntityList<SystemApplication> list2 = Entity<SystemApplication>.FindAll("select AppName,id from SystemApplication where 1=1 AND DeletionStateCode=0 and IsEffective=1");
            List<SelectListItem> items2 = new List<SelectListItem>();
            // The "--请选择--" placeholder with value "-1" is preselected only when saID is zero or
            // negative. For saID = 3, the placeholder is unselected and the entry whose ID is 3 is
            // selected. If no listed row has ID 3, nothing is selected.
            if (saID > 0)
            {
                items2.Add(new SelectListItem() { Text = "--请选择--", Value = "-1" });
            }
            else
            {
                items2.Add(new SelectListItem() { Text = "--请选择--", Value = "-1", Selected = true });
            }
            foreach (SystemApplication list4 in list2)
            {
                if (list4.ID == saID)
                {
                    items2.Add(new SelectListItem() { Text = list4.AppName, Value = list4.ID.ToString(), Selected = true });
                }
                else
                {
                    items2.Add(new SelectListItem() { Text = list4.AppName, Value = list4.ID.ToString() });
                }
            }
            return items2;
        }

        /// <summary>
        /// 检索
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        static String SearchWhere(String key)
        {
            // Returns an empty condition when key is null or empty. Otherwise SearchWhereByKeys
            // adds the key conditions to the builder, and the expression is returned as a String.
            WhereExpression exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) Entity<SystemApplication>.SearchWhereByKeys(exp.Builder, key);

            return exp;
        }

        /// <summary>
        /// 根据条件查找应用信息
        /// </summary>
        /// <param name="appName"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static EntityList<SystemApplication> SearchSysAppByWhere(ref int totalPageCount, string appName, string orderWhere = null, int pageIndex = 1, int pageSize = 1)
        {
            // Any sort text that fails CheckOrderClause becomes null, and the query then runs
            // without an ORDER BY rather than with the given text.
            orderWhere = CheckOrderClause(orderWhere);
            StringBuilder strWhere = new StringBuilder();
            // Always filters out soft-deleted rows. appName is passed through SafeSql and placed
            // inside a LIKE '%…%' substring match.
            strWhere.AppendFormat(" {0}={1} ", _.DeletionStateCode, 0);
            if (!String.IsNullOrEmpty(appName))
            {
                strWhere.AppendFormat(" and {0} like '%{1}%' ", _.AppName, SafeSql(appName));
            }
            // Counts matching rows with the same where text and turns the count into a page count
            // for the given pageSize. For example, 45 rows at pageSize 20 gives the number
            // GetPageCount returns for those inputs.
            totalPageCount = GetPageCount(Entity<SystemApplication>.FindCount(strWhere.ToString(), orderWhere, "", 0, 0), pageSize);
            // pageIndex is 1-based: pageIndex 3 with pageSize 20 starts at row (3-1)*20 = 40 and
            // returns up to 20 rows. With the default pageSize of 1, each page holds a single row.
            return Entity<SystemApplication>.FindAll(strWhere.ToString(), orderWhere, "", (pageIndex - 1) * pageSize, pageSize);
        }

        /// <summary>
        /// 排序子句只允许本表字段加可选的ASC/DESC，否则不排序
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static String CheckOrderClause(String order)
        {
            // Null, empty or whitespace-only input is returned unchanged, meaning no ordering.
            if (String.IsNullOrEmpty(order) || order.Trim().Length == 0) return order;
            // Every comma-separated part must pass, and a single bad part rejects the whole
            // clause. "[AppName] DESC, ID" passes. "AppName desc, Foo" fails because Foo is not a
            // column. "AppName desc nulls" fails because it has three words.
            foreach (String part in order.Split(','))
            {
                String[] words = part.Trim().Split(new Char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words.Length > 2) return null;
                // Square brackets around the column name are stripped before the lookup against
                // this table's columns, so both "ID" and "[ID]" are accepted.
                if (Meta.Table.FindByName(words[0].Trim('[', ']')) == null) return null;
                if (words.Length == 2
                    && !words[1].Equals("asc", StringComparison.OrdinalIgnoreCase)
                    && !words[1].Equals("desc", StringComparison.OrdinalIgnoreCase)) return null;
            }
            return order;
        }

        /// <summary>
        /// 检查应用Key或名称是否重复
        /// </summary>
        /// <param name="key">应用Key</param>
        /// <param name="name">应用名称</param>
        /// <param name="id">自身ID</param>
        /// <param name="columnIndex">重复的列索引，1编码、2名称</param>
        /// <returns>true存在，false不存在</returns>
        public static bool CheckExists(string key, string name, long id, ref int columnIndex)
        {
            // Searches only the entity cache for a row that is not soft-deleted, is not the row
            // with the given id, and has the same AppCode or the same AppName. Only the first such
            // row is examined.
            SystemApplication reData = Meta.Cache.Entities.Find(p => p.DeletionStateCode == false && p.ID != id && (p.AppCode == key || p.AppName == name));
            if (reData != null)
            {
                if (reData.ID != id)
                {
                    // When both the code and the name match, columnIndex ends at 2 because the
                    // name test runs second. When false is returned, columnIndex keeps the
                    // caller's value. For example, key "A1" matching another row's code sets 1 and
                    // returns true.
                    if (reData.AppCode == key) { columnIndex = 1; }
                    if (reData.AppName == name) { columnIndex = 2; }
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
