/*
 * Maps the Organization table of the MASPBiz SQL Server connection to an XCode entity, with one
 * typed property per column. It also holds a lazily loaded list of the User rows whose
 * OrganizationID equals this row's ID, and a delete override that removes those users before the
 * organization itself. Property setters go through OnPropertyChanging and OnPropertyChanged, while
 * the string indexer reads and writes the backing fields directly, so the framework can fill and
 * read rows by column name. The nested _ class resolves each column's Field metadata once from
 * Meta.Table, and those Field objects are what FindByID and the setters hand to the framework.
 */
namespace Garvolor.Dalnoria.Entities
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Web.Script.Serialization;
    using System.Xml.Serialization;
    using XCode;
    using XCode.Cache;
    using XCode.Configuration;
    using XCode.DataAccessLayer;


    /// <summary>
    /// 组织机构管理
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("组织机构管理")]
    [BindIndex("PK_ORGANIZATION", true, "ID")]
    [BindRelation("ID", true, "User", "OrganizationID")]
    [BindTable("Organization", Description = "组织机构管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class Organization : BaseDalnoriaEntity<Organization>, IOrganization
    {
        /// <summary>
        /// Backing fields, one per mapped column; the typed properties and the string indexer both
        /// read and write these same fields, so a value set through either path is seen by the
        /// other.
        /// </summary>
        private Int64 _ID;
        private String _OrganizationCode;
        private String _OrganizationName;
        /// <summary>
        /// Holds the parent organization's ID as a plain number; nothing in this class loads the
        /// parent row or checks that it exists.
        /// </summary>
        private Int64 _ParentID;
        private Int32 _SortCode;
        private Boolean _IsEffective;
        private Boolean _DeletionStateCode;
        private DateTime _CreatedOn;
        private Int64 _CreatedBy;
        private String _CreatedByName;
        private DateTime _ModifiedOn;
        private Int64 _ModifiedBy;
        private String _ModifiedByName;
    
        #region 属性构建
        /// <summary>
        /// Cached child users; [NonSerialized] keeps the list out of binary serialization, so a
        /// serialized organization carries only its column values and the list is loaded again on
        /// first read.
        /// </summary>
        [NonSerialized]
        private EntityList<User> _Users;
        /// <summary>
        /// [XmlIgnore] likewise keeps the user list out of XML serialization; the getter fills it
        /// on demand from the User table.
        /// </summary>
        [XmlIgnore]
        public XCode.EntityList<User> Users
        {
            get
            {
                // Loads only when the list is null or empty, the entity has a positive ID, and no
                // "Users" entry is recorded in Dirtys yet; an unsaved organization with ID 0
                // therefore never queries and gets null back.
                if ((this._Users == null || this._Users.Count == 0) && ((ID > 0) && !Dirtys.ContainsKey("Users")))
                {
                    _Users = User.FindAllByOrganizationID(ID);
                    // Recording the entry stops repeat queries: for an organization with no users
                    // the first read queries and gets an empty list, and without the entry every
                    // later read would see Count 0 and query again.
                    Dirtys["Users"] = true;
                }
                return _Users;
            }
            // Assigning replaces the list without touching the Dirtys entry, so after the first
            // load an assigned null or empty list is returned as is rather than reloaded.
            set { _Users = value; }
        }

        /// <summary>
        /// 删除组织机构
        /// </summary>
        /// <returns></returns>
        protected override int OnDelete()
        {
            // Reading Users here runs the lazy load first, so the organization's users are fetched
            // and deleted before the organization row itself is removed by the base OnDelete.
            if (Users != null) Users.Delete();
            // Returns whatever the base OnDelete reports for the organization row.
            return base.OnDelete();
        }

        #endregion

        #region 对象操作辅助

        #region 扩展查询
        /// <summary>
        /// 根据主键ID查询
        /// </summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static Organization FindByID(Int64 id)
        {
            // Above 5000 rows the lookup goes straight to the database; at 5000 or fewer it
            // searches the whole-table entity cache, e.g. with 300 rows the cached list is scanned
            // in memory for the matching ID.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion


        #endregion

        #region 高级查询

        /// <summary>
        /// Builds a fuzzy-match condition over string columns from key; with a null or empty key no
        /// condition is added and the expression stays empty.
        /// </summary>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代

            WhereExpression whereClause = new WhereExpression();

            // SearchWhereByKeys系列用于构建针对字符串字段的模糊搜索
            if (!string.IsNullOrEmpty(key)) SearchWhereByKeys(whereClause.Builder, key);

            // The WhereExpression is converted to its condition text to serve as the String
            // result.
            return whereClause;
        }
        #endregion

        #region IOrganization 成员
        /// <summary>
        /// 主键ID(自增列)
        /// </summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        [DataObjectField(true, true, false, 19)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // Setters share one pattern: OnPropertyChanging may refuse the change, and only when
            // it returns true is the field assigned and OnPropertyChanged raised.
            set { if (OnPropertyChanging(_.ID, value)) { _ID = value; OnPropertyChanged(_.ID); } }
        }

        /// <summary>
        /// 组织机构编号
        /// </summary>
        [DisplayName("组织机构编号")]
        [Description("组织机构编号")]
        [BindColumn(2, "OrganizationCode", "组织机构编号", null, "nvarchar(50)", 0, 0, true)]
        [DataObjectField(false, false, false, 50)]
        public virtual String OrganizationCode
        {
            get { return _OrganizationCode; }
            set { if (OnPropertyChanging(_.OrganizationCode, value)) { _OrganizationCode = value; OnPropertyChanged(_.OrganizationCode); } }
        }

        /// <summary>
        /// 组织机构名称
        /// </summary>
        [DisplayName("组织机构名称")]
        [Description("组织机构名称")]
        [BindColumn(3, "OrganizationName", "组织机构名称", null, "nvarchar(300)", 0, 0, true)]
        [DataObjectField(false, false, false, 300)]
        public virtual String OrganizationName
        {
            get { return _OrganizationName; }
            set { if (OnPropertyChanging(_.OrganizationName, value)) { _OrganizationName = value; OnPropertyChanged(_.OrganizationName); } }
        }

        /// <summary>
        /// 上级组织ID
        /// </summary>
        [DisplayName("上级组织ID")]
        [Description("上级组织ID")]
        [BindColumn(4, "ParentID", "上级组织ID", null, "bigint", 19, 0, false)]
        [DataObjectField(false, false, false, 19)]
        public virtual Int64 ParentID
        {
            get { return _ParentID; }
            set { if (OnPropertyChanging(_.ParentID, value)) { _ParentID = value; OnPropertyChanged(_.ParentID); } }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [BindColumn(5, "SortCode", "排序号", null, "int", 10, 0, false)]
        [DataObjectField(false, false, false, 10)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging(_.SortCode, value)) { _SortCode = value; OnPropertyChanged(_.SortCode); } }
        }

        /// <summary>
        /// 是否有效(0：无效 1：有效)
        /// </summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [BindColumn(6, "IsEffective", "是否有效(0：无效 1：有效)", null, "bit", 0, 0, false)]
        [DataObjectField(false, false, false, 1)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging(_.IsEffective, value)) { _IsEffective = value; OnPropertyChanged(_.IsEffective); } }
        }

        /// <summary>
        /// 是否删除(0：未删除 1：已删除)
        /// </summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [BindColumn(7, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", null, "bit", 0, 0, false)]
        [DataObjectField(false, false, false, 1)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging(_.DeletionStateCode, value)) { _DeletionStateCode = value; OnPropertyChanged(_.DeletionStateCode); } }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [BindColumn(8, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        [DataObjectField(false, false, false, 3)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging(_.CreatedOn, value)) { _CreatedOn = value; OnPropertyChanged(_.CreatedOn); } }
        }

        /// <summary>
        /// 创建者ID
        /// </summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [BindColumn(9, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        [DataObjectField(false, false, false, 19)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging(_.CreatedBy, value)) { _CreatedBy = value; OnPropertyChanged(_.CreatedBy); } }
        }

        /// <summary>
        /// 创建者名称
        /// </summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [BindColumn(10, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        [DataObjectField(false, false, false, 150)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging(_.CreatedByName, value)) { _CreatedByName = value; OnPropertyChanged(_.CreatedByName); } }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [BindColumn(11, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        [DataObjectField(false, false, false, 3)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging(_.ModifiedOn, value)) { _ModifiedOn = value; OnPropertyChanged(_.ModifiedOn); } }
        }

        /// <summary>
        /// 修改者ID
        /// </summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [BindColumn(12, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        [DataObjectField(false, false, false, 19)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging(_.ModifiedBy, value)) { _ModifiedBy = value; OnPropertyChanged(_.ModifiedBy); } }
        }

        /// <summary>
        /// 修改者名称
        /// </summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [BindColumn(13, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        [DataObjectField(false, false, false, 150)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging(_.ModifiedByName, value)) { _ModifiedByName = value; OnPropertyChanged(_.ModifiedByName); } }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得特定属性的值
        /// </summary>
        /// <param name="name">属性名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Maps the thirteen column names to their backing fields so the framework can read
                // any column generically; any other name falls through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "OrganizationCode": return _OrganizationCode;
                    case "OrganizationName": return _OrganizationName;
                    case "ParentID": return _ParentID;
                    case "SortCode": return _SortCode;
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
                // Writes convert the incoming object with Convert and assign the field directly,
                // skipping OnPropertyChanging and OnPropertyChanged. For example, the string "12"
                // for "SortCode" stores 12, while null becomes 0, false, DateTime.MinValue or an
                // empty string depending on the field type, and text Convert cannot parse throws.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "OrganizationCode": _OrganizationCode = Convert.ToString(value); break;
                    case "OrganizationName": _OrganizationName = Convert.ToString(value); break;
                    case "ParentID": _ParentID = Convert.ToInt64(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Names that match none of the mapped columns are passed to the base indexer
                    // unchanged.
                    default: base[name] = value; break;
                }
            }
        }

        /// <summary>
        /// 字段名
        /// </summary>
        public class _
        {
            ///<summary>
            /// 主键ID
            ///</summary>
            public static readonly Field ID = FindByName("ID");
            ///<summary>
            /// 组织机构编号
            ///</summary>
            public static readonly Field OrganizationCode = FindByName("OrganizationCode");
            ///<summary>
            /// 组织机构名称
            ///</summary>
            public static readonly Field OrganizationName = FindByName("OrganizationName");
            ///<summary>
            /// 上级组织ID
            ///</summary>
            public static readonly Field ParentID = FindByName("ParentID");
            ///<summary>
            /// 排序号
            ///</summary>
            public static readonly Field SortCode = FindByName("SortCode");
            ///<summary>
            /// 是否有效(0：无效 1：有效)
            ///</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");
            ///<summary>
            /// 是否删除(0：未删除 1：已删除)
            ///</summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");
            ///<summary>
            /// 创建时间
            ///</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            ///<summary>
            /// 创建者ID
            ///</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            ///<summary>
            /// 创建者名称
            ///</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            ///<summary>
            /// 修改时间
            ///</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            ///<summary>
            /// 修改者ID
            ///</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            ///<summary>
            /// 修改者名称
            ///</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Resolves a column's Field from the table metadata by name; every static field of _
            /// is looked up once, when the nested class is first initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
