/*
 * Maps the user login account to the SQL Server table User on the MASPBiz connection, one property
 * per column. Attributes declare the primary key, an index on OrganizationID, and the child tables
 * that reference the account by UserID. Every property setter calls OnPropertyChanging first, and
 * stores the value and raises OnPropertyChanged only when that call returns true, so a rejected
 * change leaves the field untouched. The string indexer reads and writes the same backing fields
 * by column name without reflection. The nested _ class resolves each column to a Field object,
 * which the business part concatenates into query text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>用户登录账号</summary>
    [Serializable]
    [DataObject]
    [Description("074.OSS.用户登录账号")]
    [BindIndex("PK_USER", true, "ID")]
    [BindIndex("IX_User_OrganizationID", false, "OrganizationID")]
    [BindRelation("ID", true, "ADPlatformProvider", "UserID")]
    [BindRelation("ID", true, "OSSLoginLog", "UserID")]
    [BindRelation("ID", true, "OSSOperationLog", "UserID")]
    [BindRelation("OrganizationID", false, "Organization", "ID")]
    [BindRelation("ID", true, "UserRole", "UserID")]
    [BindTable("User", Description = "074.OSS.用户登录账号", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public partial class User : BaseDalnoriaEntity<User>, IUser
    {
        #region 属性
        /// <summary>
        /// Identity primary key: DataObjectField marks it as both key and identity, so the database
        /// assigns it. Until then a new instance holds 0, which the lazy loaders in the business
        /// part test before querying.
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
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Required by the DataAnnotations attribute and stored as nvarchar(150). Search matches
        /// substrings of this column and excludes one fixed account by its value.
        /// </summary>
        private String _LoginAccount;
        /// <summary>登录账号</summary>
        [DisplayName("登录账号")]
        [Description("登录账号")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(2, "LoginAccount", "登录账号", null, "nvarchar(150)", 0, 0, true)]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "登录账号不能为空")]
        [System.ComponentModel.DataAnnotations.Display(Name = "登录账号")]
        public virtual String LoginAccount
        {
            get { return _LoginAccount; }
            set { if (OnPropertyChanging("LoginAccount", value)) { _LoginAccount = value; OnPropertyChanged("LoginAccount"); } }
        }

        /// <summary>
        /// Not nullable per DataObjectField but has no Required attribute, unlike the login
        /// account. Search matches substrings of it.
        /// </summary>
        private String _UserName;
        /// <summary>用户名</summary>
        [DisplayName("用户名")]
        [Description("用户名")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(3, "UserName", "用户名", null, "nvarchar(150)", 0, 0, true)]
        public virtual String UserName
        {
            get { return _UserName; }
            set { if (OnPropertyChanging("UserName", value)) { _UserName = value; OnPropertyChanged("UserName"); } }
        }

        /// <summary>
        /// Required and stored as nvarchar(300). The setter stores exactly the text it is given,
        /// with no transformation.
        /// </summary>
        private String _UserPassword;
        /// <summary>密码</summary>
        [DisplayName("密码")]
        [Description("密码")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(4, "UserPassword", "密码", null, "nvarchar(300)", 0, 0, true)]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "密码不能为空")]
        [System.ComponentModel.DataAnnotations.Display(Name = "密码")]
        public virtual String UserPassword
        {
            get { return _UserPassword; }
            set { if (OnPropertyChanging("UserPassword", value)) { _UserPassword = value; OnPropertyChanged("UserPassword"); } }
        }

        /// <summary>
        /// Non-nullable int column. Nothing in this entity increments it; callers set it like any
        /// other property.
        /// </summary>
        private Int32 _LoginNum;
        /// <summary>登录次数</summary>
        [DisplayName("登录次数")]
        [Description("登录次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "LoginNum", "登录次数", null, "int", 10, 0, false)]
        public virtual Int32 LoginNum
        {
            get { return _LoginNum; }
            set { if (OnPropertyChanging("LoginNum", value)) { _LoginNum = value; OnPropertyChanged("LoginNum"); } }
        }

        /// <summary>
        /// Points at Organization.ID per the BindRelation and is covered by IX_User_OrganizationID.
        /// A value of 0 makes the Organization property skip its lookup, and
        /// FindAllByOrganizationID filters on this column.
        /// </summary>
        private Int64 _OrganizationID;
        /// <summary>组织机构ID</summary>
        [DisplayName("组织机构ID")]
        [Description("组织机构ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "OrganizationID", "组织机构ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OrganizationID
        {
            get { return _OrganizationID; }
            set { if (OnPropertyChanging("OrganizationID", value)) { _OrganizationID = value; OnPropertyChanged("OrganizationID"); } }
        }

        /// <summary>
        /// DataObjectField marks this column nullable while the property is a non-nullable
        /// DateTime, so an unset value in memory is DateTime.MinValue.
        /// </summary>
        private DateTime _CurrentLoginTime;
        /// <summary>本次登录时间</summary>
        [DisplayName("本次登录时间")]
        [Description("本次登录时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(7, "CurrentLoginTime", "本次登录时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CurrentLoginTime
        {
            get { return _CurrentLoginTime; }
            set { if (OnPropertyChanging("CurrentLoginTime", value)) { _CurrentLoginTime = value; OnPropertyChanged("CurrentLoginTime"); } }
        }

        /// <summary>
        /// The column, the property, the indexer cases and the _ field all spell this name
        /// LastLoginTtime. Renaming one means renaming all four, or the indexer and queries stop
        /// matching.
        /// </summary>
        private DateTime _LastLoginTtime;
        /// <summary>上次登录时间</summary>
        [DisplayName("上次登录时间")]
        [Description("上次登录时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(8, "LastLoginTtime", "上次登录时间", null, "datetime", 3, 0, false)]
        public virtual DateTime LastLoginTtime
        {
            get { return _LastLoginTtime; }
            set { if (OnPropertyChanging("LastLoginTtime", value)) { _LastLoginTtime = value; OnPropertyChanged("LastLoginTtime"); } }
        }

        /// <summary>
        /// Nullable nvarchar(100), like LastIP below; both hold text exactly as assigned.
        /// </summary>
        private String _CurrentLoginIP;
        /// <summary>本次登录IP</summary>
        [DisplayName("本次登录IP")]
        [Description("本次登录IP")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(9, "CurrentLoginIP", "本次登录IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CurrentLoginIP
        {
            get { return _CurrentLoginIP; }
            set { if (OnPropertyChanging("CurrentLoginIP", value)) { _CurrentLoginIP = value; OnPropertyChanged("CurrentLoginIP"); } }
        }

        private String _LastIP;
        /// <summary>上次登录IP</summary>
        [DisplayName("上次登录IP")]
        [Description("上次登录IP")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(10, "LastIP", "上次登录IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String LastIP
        {
            get { return _LastIP; }
            set { if (OnPropertyChanging("LastIP", value)) { _LastIP = value; OnPropertyChanged("LastIP"); } }
        }

        /// <summary>
        /// Bit column that BindColumn declares with a default of 0. DataObjectField marks it
        /// nullable, but the property is a non-nullable Boolean.
        /// </summary>
        private Boolean _IsDefault;
        /// <summary>是否默认（0：否 1：是）</summary>
        [DisplayName("是否默认0：否1：是")]
        [Description("是否默认（0：否 1：是）")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(11, "IsDefault", "是否默认（0：否 1：是）", "0", "bit", 0, 0, false)]
        public virtual Boolean IsDefault
        {
            get { return _IsDefault; }
            set { if (OnPropertyChanging("IsDefault", value)) { _IsDefault = value; OnPropertyChanged("IsDefault"); } }
        }

        /// <summary>
        /// Plain int; this entity assigns no meaning to particular values.
        /// </summary>
        private Int32 _Status;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "Status", "状态", null, "int", 10, 0, false)]
        public virtual Int32 Status
        {
            get { return _Status; }
            set { if (OnPropertyChanging("Status", value)) { _Status = value; OnPropertyChanged("Status"); } }
        }

        /// <summary>
        /// Int column. IsOrderClause accepts it as a sort key because it is a column of this table.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "SortCode", "排序号", null, "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        /// <summary>
        /// Bit column that BindColumn declares with a default of 1. Search filters on it when
        /// Operation is "1" or "0".
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(14, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Soft-delete flag that BindColumn declares with a default of 0. SearchWhere hides rows
        /// where it is 1, while FindByID, FindAllByOrganizationID and CheckValueIsExist do not
        /// filter on it.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(15, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        /// <summary>
        /// Audit columns follow: creation time, creator ID and creator name, all non-nullable. This
        /// entity never fills them itself.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(17, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(18, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Serves both as the default Search order (newest first) and as the stamp that
        /// CheckDataIsModified compares to the second.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(19, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        /// <summary>
        /// Modifier ID and name, like the creator pair, are plain columns that callers must fill.
        /// </summary>
        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(20, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(21, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }
        #endregion

        #region 获取/设置 字段值

        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Each known column name returns its backing field, boxed. Example:
                // this["LoginNum"] yields a boxed Int32. Names not listed fall through to
                // base[name].
                switch (name)
                {
                    case "ID": return _ID;
                    case "LoginAccount": return _LoginAccount;
                    case "UserName": return _UserName;
                    case "UserPassword": return _UserPassword;
                    case "LoginNum": return _LoginNum;
                    case "OrganizationID": return _OrganizationID;
                    case "CurrentLoginTime": return _CurrentLoginTime;
                    case "LastLoginTtime": return _LastLoginTtime;
                    case "CurrentLoginIP": return _CurrentLoginIP;
                    case "LastIP": return _LastIP;
                    case "IsDefault": return _IsDefault;
                    case "Status": return _Status;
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
            // Writes straight to the backing field, so values set here pass through neither
            // OnPropertyChanging nor OnPropertyChanged.
            set
            {
                // Each value goes through Convert. A null becomes 0, false, DateTime.MinValue or
                // an empty string. A long 1 becomes true for the bit columns, while the string "1"
                // makes Convert.ToBoolean throw a FormatException.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "LoginAccount": _LoginAccount = Convert.ToString(value); break;
                    case "UserName": _UserName = Convert.ToString(value); break;
                    case "UserPassword": _UserPassword = Convert.ToString(value); break;
                    case "LoginNum": _LoginNum = Convert.ToInt32(value); break;
                    case "OrganizationID": _OrganizationID = Convert.ToInt64(value); break;
                    case "CurrentLoginTime": _CurrentLoginTime = Convert.ToDateTime(value); break;
                    case "LastLoginTtime": _LastLoginTtime = Convert.ToDateTime(value); break;
                    case "CurrentLoginIP": _CurrentLoginIP = Convert.ToString(value); break;
                    case "LastIP": _LastIP = Convert.ToString(value); break;
                    case "IsDefault": _IsDefault = Convert.ToBoolean(value); break;
                    case "Status": _Status = Convert.ToInt32(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Names outside this list, such as the extension properties of the business
                    // part, are handled by the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得用户登录账号字段信息的快捷方式</summary>
        public partial class _
        {
            /// <summary>
            /// Looks a column name up in Meta.Table; each static field below is filled once, when _
            /// is first used. A name that matches no column gives null rather than an error, which
            /// is the same result IsOrderClause tests to reject unknown sort columns.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>登录账号</summary>
            public static readonly Field LoginAccount = FindByName("LoginAccount");

            /// <summary>用户名</summary>
            public static readonly Field UserName = FindByName("UserName");

            /// <summary>密码</summary>
            public static readonly Field UserPassword = FindByName("UserPassword");

            /// <summary>登录次数</summary>
            public static readonly Field LoginNum = FindByName("LoginNum");

            /// <summary>组织机构ID</summary>
            public static readonly Field OrganizationID = FindByName("OrganizationID");

            /// <summary>本次登录时间</summary>
            public static readonly Field CurrentLoginTime = FindByName("CurrentLoginTime");

            /// <summary>上次登录时间</summary>
            public static readonly Field LastLoginTtime = FindByName("LastLoginTtime");

            /// <summary>本次登录IP</summary>
            public static readonly Field CurrentLoginIP = FindByName("CurrentLoginIP");

            /// <summary>上次登录IP</summary>
            public static readonly Field LastIP = FindByName("LastIP");

            /// <summary>是否默认（0：否 1：是）</summary>
            public static readonly Field IsDefault = FindByName("IsDefault");

            /// <summary>状态</summary>
            public static readonly Field Status = FindByName("Status");

            /// <summary>排序号</summary>
            public static readonly Field SortCode = FindByName("SortCode");

            /// <summary>是否有效(0：无效 1：有效)</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

            /// <summary>是否删除(0：未删除 1：已删除)</summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

            /// <summary>创建时间</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");

            /// <summary>创建者ID</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");

            /// <summary>创建者名称</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");

            /// <summary>修改时间</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            /// <summary>修改者ID</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            /// <summary>修改者名称</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");
        }
        #endregion
    }
}
