/*
 * Maps one row of the UserPermissionScope table in the MASPBiz connection to an XCode entity. Each
 * row holds a resource category and id, a target category and id, an Int64 Permission value, an
 * optional constraint string and a default-data flag. The typed properties send every write
 * through the base class's change hooks, while the string indexer reads and writes the same
 * backing fields directly for access by column name. The nested _ class resolves each column's
 * Field metadata once. FindByID uses that metadata to choose between an in-memory cache lookup and
 * a database query, depending on the table's row count.
 */
using System;
using System.ComponentModel;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using NewLife;
using NewLife.Data;
using NewLife.Log;
using NewLife.Reflection;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>用户权限管理</summary>
    [Serializable]
    [DataObject]
    [Description("用户权限管理")]
    [BindIndex("PK_USERPERMISSIONSCOPE", true, "主键ID")]
    [BindTable("UserPermissionScope", Description = "用户权限管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class UserPermissionScope : BaseDalnoriaEntity<UserPermissionScope>, IUserPermissionScope
    {
		#region 属性
        /// <summary>
        /// Backing field for the bigint column that the DataObjectField flags mark as both primary
        /// key and identity.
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
			// The new value is stored only when OnPropertyChanging returns true, and
			// OnPropertyChanged runs after the field is updated; every setter in this class
			// follows the same pattern.
			set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
		}

        private String _ResourceCategory;
		/// <summary>什么类型的（主体）</summary>
		[DisplayName("什么类型的主体")]
		[Description("什么类型的（主体）")]
        [DataObjectField(false, false, false, 100)]
		[BindColumn(2, "ResourceCategory", "什么类型的（主体）", null, "nvarchar(100)", 0, 0, true)]
		public virtual String ResourceCategory
		{
			get { return _ResourceCategory; }
			set { if (OnPropertyChanging("ResourceCategory", value)) { _ResourceCategory = value; OnPropertyChanged("ResourceCategory"); } }
		}

        private String _ResourceId;
		/// <summary>什么资源（主体）</summary>
		[DisplayName("什么资源主体")]
		[Description("什么资源（主体）")]
        [DataObjectField(false, false, false, 100)]
		[BindColumn(3, "ResourceId", "什么资源（主体）", null, "nvarchar(100)", 0, 0, true)]
		public virtual String ResourceId
		{
			get { return _ResourceId; }
			set { if (OnPropertyChanging("ResourceId", value)) { _ResourceId = value; OnPropertyChanged("ResourceId"); } }
		}

        private String _TargetCategory;
		/// <summary>对什么类型的</summary>
		[DisplayName("对什么类型的")]
		[Description("对什么类型的")]
        [DataObjectField(false, false, false, 100)]
		[BindColumn(4, "TargetCategory", "对什么类型的", null, "nvarchar(100)", 0, 0, true)]
		public virtual String TargetCategory
		{
			get { return _TargetCategory; }
			set { if (OnPropertyChanging("TargetCategory", value)) { _TargetCategory = value; OnPropertyChanged("TargetCategory"); } }
		}

        private String _TargetId;
		/// <summary>对什么资源</summary>
		[DisplayName("对什么资源")]
		[Description("对什么资源")]
        [DataObjectField(false, false, false, 100)]
		[BindColumn(5, "TargetId", "对什么资源", null, "nvarchar(100)", 0, 0, true)]
		public virtual String TargetId
		{
			get { return _TargetId; }
			set { if (OnPropertyChanging("TargetId", value)) { _TargetId = value; OnPropertyChanged("TargetId"); } }
		}

        /// <summary>
        /// Stored as a plain bigint; nothing in this class interprets its value or bits.
        /// </summary>
        private Int64 _Permission;
		/// <summary>有什么操作权限</summary>
		[DisplayName("有什么操作权限")]
		[Description("有什么操作权限")]
        [DataObjectField(false, false, false, 19)]
		[BindColumn(6, "Permission", "有什么操作权限", null, "bigint", 19, 0, false)]
		public virtual Int64 Permission
		{
			get { return _Permission; }
			set { if (OnPropertyChanging("Permission", value)) { _Permission = value; OnPropertyChanged("Permission"); } }
		}

        /// <summary>
        /// The only column of this table declared nullable (third DataObjectField argument true),
        /// limited to 200 characters, while the other string columns are non-null and limited to
        /// 100.
        /// </summary>
        private String _PermissionConstraint;
		/// <summary>操作权限条件</summary>
		[DisplayName("操作权限条件")]
		[Description("操作权限条件")]
        [DataObjectField(false, false, true, 200)]
		[BindColumn(7, "PermissionConstraint", "操作权限条件", null, "nvarchar(200)", 0, 0, true)]
		public virtual String PermissionConstraint
		{
			get { return _PermissionConstraint; }
			set { if (OnPropertyChanging("PermissionConstraint", value)) { _PermissionConstraint = value; OnPropertyChanged("PermissionConstraint"); } }
		}

        /// <summary>
        /// The fourth BindColumn argument declares a column default of 0, that is false, for this
        /// bit column.
        /// </summary>
        private Boolean _IsDefaultData;
		/// <summary>默认数据</summary>
		[DisplayName("默认数据")]
		[Description("默认数据")]
        [DataObjectField(false, false, false, 1)]
		[BindColumn(8, "IsDefaultData", "默认数据", "0", "bit", 0, 0, false)]
		public virtual Boolean IsDefaultData
		{
			get { return _IsDefaultData; }
			set { if (OnPropertyChanging("IsDefaultData", value)) { _IsDefaultData = value; OnPropertyChanged("IsDefaultData"); } }
		}
		#endregion

		#region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>一个索引，基类使用反射实现。</remarks>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
			get
			{
			    // Known column names return their backing field boxed as Object, and any other
			    // name falls through to the base indexer; matching is exact and case-sensitive, so
			    // "id" goes to the base rather than to _ID.
			    switch (name)
			    {
				    case "ID" : return _ID;
				    case "ResourceCategory" : return _ResourceCategory;
				    case "ResourceId" : return _ResourceId;
				    case "TargetCategory" : return _TargetCategory;
				    case "TargetId" : return _TargetId;
				    case "Permission" : return _Permission;
				    case "PermissionConstraint" : return _PermissionConstraint;
				    case "IsDefaultData" : return _IsDefaultData;
				    default: return base[name];
				}
			}
			set
			{
			    // These writes assign the fields directly, skipping OnPropertyChanging and
			    // OnPropertyChanged. Convert turns null into 0 for the Int64 fields and false for
			    // IsDefaultData, and text that cannot be converted, such as "abc" for Permission,
			    // throws FormatException.
			    switch (name)
			    {
				    case "ID" : _ID = Convert.ToInt64(value); break;
				    case "ResourceCategory" : _ResourceCategory = Convert.ToString(value); break;
				    case "ResourceId" : _ResourceId = Convert.ToString(value); break;
				    case "TargetCategory" : _TargetCategory = Convert.ToString(value); break;
				    case "TargetId" : _TargetId = Convert.ToString(value); break;
				    case "Permission" : _Permission = Convert.ToInt64(value); break;
				    case "PermissionConstraint" : _PermissionConstraint = Convert.ToString(value); break;
				    case "IsDefaultData" : _IsDefaultData = Convert.ToBoolean(value); break;
				    default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 字段名
        /// <summary>取得用户权限管理字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>什么类型的（主体）</summary>
            public static readonly Field ResourceCategory = FindByName("ResourceCategory");

            ///<summary>什么资源（主体）</summary>
            public static readonly Field ResourceId = FindByName("ResourceId");

            ///<summary>对什么类型的</summary>
            public static readonly Field TargetCategory = FindByName("TargetCategory");

            ///<summary>对什么资源</summary>
            public static readonly Field TargetId = FindByName("TargetId");

            ///<summary>有什么操作权限</summary>
            public static readonly Field Permission = FindByName("Permission");

            ///<summary>操作权限条件</summary>
            public static readonly Field PermissionConstraint = FindByName("PermissionConstraint");

            ///<summary>默认数据</summary>
            public static readonly Field IsDefaultData = FindByName("IsDefaultData");

            /// <summary>
            /// Shared by all the static fields above; each one resolves its column from Meta.Table
            /// once, when this nested class is first initialised.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
		#endregion

		#region 扩展属性
		#endregion

		#region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static UserPermissionScope FindByID(Int64 id)
        {
            // Above 5000 rows the lookup queries the database through Find on the ID field; at or
            // below that count it searches the entity cache in memory, so 5000 rows use the cache
            // and 5001 issue a query.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion

		#region 高级查询
        /// <summary>
        /// 生成查询条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            // SearchWhereByKeys系列方法用于构建针对字符串字段的模糊搜索，限定了仅在参数key不为空时才生成常量字符串表达式
            var whereExp = new WhereExpression();

            // A null or empty key leaves the WhereExpression with nothing added, so the returned
            // text carries no filter condition.
            if (!string.IsNullOrEmpty(key))
                SearchWhereByKeys(whereExp.Builder, key);

            // The WhereExpression is converted to its string form here, because the method's
            // declared return type is String.
            return whereExp;
        }
        #endregion

		#region 业务操作
		#endregion

		#region 辅助方法

		#endregion

		#region 关联映射
		#endregion
    }
}
