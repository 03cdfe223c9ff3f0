/*
 * Defines the persisted role entity for one SQL Server table, with lazy loading and cascading
 * deletion of its linked UserRole rows. It also provides lookups, a paged search, a duplicate-name
 * check and drop-down items for a UI. Column values live in private fields and are reached either
 * through change-tracked properties or through the untracked string indexer. The nested field
 * class resolves column metadata used to build the query strings, and the paged search runs the
 * same condition twice: once for a count, then for the page.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Text;
using System.Data;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>角色管理</summary>
    [Serializable]
    [DataObject]
    [Description("角色管理")]
    [BindIndex("PK_SYSTEMROLE", true, "ID")]
    [BindRelation("ID", true, "UserRole", "SystemRoleID")]
    [BindTable("SystemRole", Description = "角色管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class SystemRole : BaseDalnoriaEntity<SystemRole>, ISystemRole
    {
        #region 对象操作

        /// <summary>
        /// Cached linked rows; marked non-serialized so a serialized role carries none of them and
        /// reloads them on first access.
        /// </summary>
        [NonSerialized]
        private EntityList<UserRole> _UserRoles;

        [XmlIgnore]
        public EntityList<UserRole> UserRoles
        {
            get
            {
                // Loads only when nothing is cached, the role has a positive ID and no earlier
                // load is recorded. An unsaved role (ID 0) therefore never queries. A role with no
                // linked rows queries once, not on every access, because the flag below stays set.
                if ((_UserRoles == null || _UserRoles.Count == 0) && ID > 0 && !Dirtys.ContainsKey("UserRoles"))
                {
                    _UserRoles = UserRole.FindAllBySystemRoleID(ID);
                    // Records that the load was attempted. The setter does not touch this flag, so
                    // assigning null after a load leaves the property returning null.
                    Dirtys["UserRoles"] = true;
                }

                return _UserRoles;
            }
            set
            {
                // Replaces the cached list directly; no database access happens here.
                _UserRoles = value;
            }
        }

        /// <summary>
        /// 级联删除
        /// </summary>
        /// <returns></returns>
        protected override int OnDelete()
        {
            // 后面the Business Logic Must表示业务逻辑必须删除的关联数据
            // 后面the Business Logic Not Must表示业务逻辑不是必须删除的关联数据
            // 后面的Not Logic表示数据表逻辑上无需存在的关联数据
            
            // the Business Logic Must
            if (UserRoles != null) UserRoles.Delete();

            
            // Linked rows are deleted first, through the lazy getter above, and only then is the
            // role row itself removed; the base result is passed back unchanged.
            return base.OnDelete();
        }
        #endregion

        #region 扩展属性
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据主键ID查找
        /// </summary>
        /// <param name="id">主键ID</param>
        /// <returns>实例对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static SystemRole FindByID(Int64 id)
        {
            // Above 5000 rows the lookup queries the database directly. At or below that it
            // searches the entity cache of the whole table.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // Cache search by the ID field; the result is null when no cached entity matches.
            return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion

        /// <summary>
        /// 获取所有角色 
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetAllRoles()
        {
            // The result starts empty and stays empty when no role qualifies, so callers get a
            // list rather than null.
            List<SelectListItem> resultList = new List<SelectListItem>();
            // Selects only roles that are neither deleted nor disabled, reading just the ID and
            // name columns needed for the items below.
            EntityList<SystemRole> systemRoles= SystemRole.FindAll("select sr.ID,sr.RoleName from SystemRole sr where sr.DeletionStateCode=0 and sr.IsEffective=1");
            if (systemRoles.Count > 0)
            {
                foreach (var item in systemRoles)
                {
                    // The display text is the role name and the submitted value is the ID as a
                    // decimal string, e.g. ID 7 becomes "7".
                    resultList.Add(new SelectListItem() { Text=item.RoleName,Value=item.ID.ToString()});
                }
            }
            return resultList;
        }

        /// <summary>
        /// 获取搜索条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>搜索条件</returns>
        private static string SearchWhere(string key)
        {
            // WhereExpression重载了&和|操作符，作用是where里面的条件相连
            // & 是 and
            // | 是 or
            // 这里为什么不用and和or，是因为子类里面有or的地方，会变成 or or，导致出错
            WhereExpression whereExp = new WhereExpression();
            // SearchWhereByKeys系列方法用于按照多个字段拆分关键字进行模糊搜索
            if (!string.IsNullOrEmpty(key)) SearchWhereByKeys(whereExp.Builder, key);
            // The expression is converted to its string form on return; an empty key adds no
            // condition.
            return whereExp;
        }
        /// <summary>
        /// 角色管理
        /// </summary>
        /// <param name="totalPageCount"></param>
        /// <param name="roleName"></param>
        /// <param name="orderWhere"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static EntityList<SystemRole> SearchRolesByWhere(ref int totalPageCount, string roleName, string orderWhere = null, int pageIndex = 1, int pageSize = 1)
        {
            // Builds one condition string that is used for both the count and the page query, so
            // the page count always matches the rows that can be paged.
            StringBuilder sb = new StringBuilder();
            // Always excludes deleted roles; later conditions are appended with "and".
            sb.AppendFormat(" {0}={1} ", _.DeletionStateCode, "0");
            if (!string.IsNullOrEmpty(roleName))
            {
                // Single quotes in the name are doubled so the value stays inside the SQL literal,
                // e.g. O'Neil becomes O''Neil. The name is matched anywhere in the role name.
                sb.AppendFormat(" and {0} like '%{1}%' ",_.RoleName,roleName.Replace("'", "''"));
            }
            // The matching row total and the page size are passed to GetPageCount, and the result
            // goes back through the ref parameter.
            totalPageCount = GetPageCount(SystemRole.FindCount(sb.ToString()), pageSize);
            // The start row is (pageIndex - 1) * pageSize, e.g. page 3 of size 20 starts at row
            // 40. The order clause is validated before use and throws on anything other than
            // column names with an optional direction.
            return FindAll(sb.ToString(), CheckOrderClause(orderWhere), null, (pageIndex - 1) * pageSize, pageSize);
        }

        /// <summary>
        /// 校验排序子句，只允许本表字段加可选的asc/desc
        /// </summary>
        /// <param name="orderWhere"></param>
        /// <returns></returns>
        private static string CheckOrderClause(string orderWhere)
        {
            // Null or blank input is returned as it is, so the query gets no explicit ordering.
            if (string.IsNullOrEmpty(orderWhere) || orderWhere.Trim().Length == 0) return orderWhere;
            // Each comma-separated part must be a single column, optionally followed by a
            // direction.
            foreach (var part in orderWhere.Split(','))
            {
                // Splitting on any whitespace and dropping empties lets "RoleName   desc" and
                // "RoleName\tdesc" both yield two tokens.
                var tokens = part.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // The column must exist in this table's metadata, with square brackets removed, so
                // "[SortCode] asc" is accepted. "RoleName desc x" fails because it has three
                // tokens, and "RoleName up" fails on the direction.
                if (tokens.Length < 1 || tokens.Length > 2 || Meta.Table.FindByName(tokens[0].Trim('[', ']')) == null
                    || (tokens.Length == 2 && !tokens[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("desc", StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("Invalid order clause.", "orderWhere");
            }
            // The clause is returned unchanged once every part passes.
            return orderWhere;
        }
        /// <summary>
        /// 检测角色名称是否
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool CheckExists(string name, Int64 id)
        {
            // Finds one non-deleted role with exactly this name; false is the bit value for not
            // deleted.
            SystemRole role = Find(new String[] { _.DeletionStateCode, _.RoleName }, new Object[] { false, name });
            if (role != null)
            {
                // A match on the role's own ID is not a duplicate, so saving an edited role under
                // its current name returns false. Passing an id that matches no saved row makes
                // any match count.
                if (role.ID != id)
                {
                    return true;                
                }
            }
            return false;
        }

        #region 属性
        /// <summary>
        /// Backing fields hold the column values. The properties below change them with tracking,
        /// while the indexer reads and writes them directly.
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
            // The value is stored only when OnPropertyChanging returns true; OnPropertyChanged is
            // raised after the assignment. Every property below follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _RoleName;
        /// <summary>角色名称</summary>
        [DisplayName("角色名称")]
        [Required(ErrorMessage = "角色名称不能为空！")]
        [StringLength(50, ErrorMessage = "最大长度为50个字符")]
        [Description("角色名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "RoleName", "角色名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String RoleName
        {
            get { return _RoleName; }
            // The validation attributes above limit the name to 50 characters and require it,
            // matching the nvarchar(50) column.
            set { if (OnPropertyChanging("RoleName", value)) { _RoleName = value; OnPropertyChanged("RoleName"); } }
        }

        private String _Description;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [StringLength(300, ErrorMessage = "最大长度为300个字符")]
        [Description("备注")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(3, "Description", "备注", null, "nvarchar(300)", 0, 0, true)]
        public virtual String Description
        {
            get { return _Description; }
            set { if (OnPropertyChanging("Description", value)) { _Description = value; OnPropertyChanged("Description"); } }
        }

        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "SortCode", "排序号", null, "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        private Boolean _IsDefault;
        /// <summary>是否默认（0：否 1：是）</summary>
        [DisplayName("是否默认0：否1：是")]
        [Description("是否默认（0：否 1：是）")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(5, "IsDefault", "是否默认（0：否 1：是）", "0", "bit", 0, 0, false)]
        public virtual Boolean IsDefault
        {
            get { return _IsDefault; }
            // The column default is false, given as "0" in the binding.
            set { if (OnPropertyChanging("IsDefault", value)) { _IsDefault = value; OnPropertyChanged("IsDefault"); } }
        }

        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            // The column default is true, given as "1"; the drop-down list includes only roles
            // where this is set.
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            // This is a soft-delete flag. The search, the drop-down list and the duplicate check
            // all skip rows where it is true.
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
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

        /// <summary>
        /// Holds a user ID that is stored with the role, next to the name stored in CreatedByName.
        /// </summary>
        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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

        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(12, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(13, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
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
                // Names are matched case-sensitively; any name not listed here falls through to
                // the base class.
                switch (name)
                {
                    case "ID": return _ID;
                    case "RoleName": return _RoleName;
                    case "Description": return _Description;
                    case "SortCode": return _SortCode;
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
            set
            {
                // The setter writes the backing fields directly, so none of these assignments goes
                // through OnPropertyChanging or OnPropertyChanged.
                switch (name)
                {
                    // Convert turns a null value into a default rather than throwing: 0 for
                    // numbers, false for flags, DateTime.MinValue for dates and an empty string
                    // for text.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "RoleName": _RoleName = Convert.ToString(value); break;
                    case "Description": _Description = Convert.ToString(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsDefault": _IsDefault = Convert.ToBoolean(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Unknown names are passed to the base indexer rather than ignored.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得角色管理字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each descriptor is resolved once from the table metadata by column name. Queries use
            /// them in place of literal column names, e.g. _.RoleName in the search condition.
            /// </summary>
            public static readonly Field ID = FindByName("ID");

            public static readonly Field RoleName = FindByName("RoleName");

            public static readonly Field Description = FindByName("Description");

            public static readonly Field SortCode = FindByName("SortCode");

            public static readonly Field IsDefault = FindByName("IsDefault");

            public static readonly Field IsEffective = FindByName("IsEffective");

            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

            public static readonly Field CreatedOn = FindByName("CreatedOn");

            public static readonly Field CreatedBy = FindByName("CreatedBy");

            public static readonly Field CreatedByName = FindByName("CreatedByName");

            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Looks up a column descriptor in this entity's table metadata; every field above is
            /// initialized through it.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
