/*
 * Maps the UserRole link table in the MASPBiz connection to an XCode entity, one row per pairing
 * of a UserID with a SystemRoleID. Besides the three bigint columns and their by-name indexer, it
 * exposes the linked SystemRole and User objects, which are loaded lazily by their IDs on first
 * read. Lookups by primary key, by role and by user each choose between the entity cache and a
 * database query, depending on whether the table holds more than 5000 rows.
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
    /// <summary>用户角色关系管理</summary>
    [Serializable]
    [DataObject]
    [Description("用户角色关系管理")]
    [BindIndex("PK_USERROLE", true, "ID")]
    [BindIndex("IX_UserRole_SystemRoleID", false, "SystemRoleID")]
    [BindIndex("IX_UserRole_UserID", false, "UserID")]
    [BindRelation("SystemRoleID", false, "SystemRole", "ID")]
    [BindRelation("UserID", false, "User", "ID")]
    [BindTable("UserRole", Description = "用户角色关系管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class UserRole : BaseDalnoriaEntity<UserRole>, IUserRole
    {
		#region 属性
		/// <summary>
		/// NonSerialized and XmlIgnore keep the loaded role out of both binary and XML
		/// serialization; the table itself stores only the SystemRoleID column.
		/// </summary>
		[NonSerialized]
		private SystemRole _SystemRole;
        /// <summary>角色</summary>
        [XmlIgnore]
        public SystemRole SystemRole
		{ 
			get 
			{ 
				// The role is loaded at most once per entity. The Dirtys entry is set after the
				// first attempt, so the lookup is not repeated on later reads even if it found
				// nothing, and an ID of 0 or less skips the lookup and yields null.
				if (_SystemRole == null && SystemRoleID > 0 && !Dirtys.ContainsKey("SystemRole"))
				{
					_SystemRole = SystemRole.FindByID(SystemRoleID);
					Dirtys["SystemRole"] = true;
				}
				return _SystemRole; 
			}
			// Assigning here replaces only the cached object and leaves SystemRoleID as it was;
			// changing SystemRoleID later does not clear this field either.
			set { _SystemRole = value;}
		}

		[NonSerialized]
		private User _User;
        /// <summary>用户</summary>
        [XmlIgnore]
        public User User
		{ 
			get 
			{ 
				// Same once-only lazy load as SystemRole, keyed by UserID and the "User" entry in
				// Dirtys.
				if (_User == null && UserID > 0 && !Dirtys.ContainsKey("User"))
				{
					_User = User.FindByID(UserID);
					Dirtys["User"] = true;
				}
				return _User; 
			}
			set { _User = value;}
		}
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

		private Int64 _UserID;
		/// <summary>用户ID</summary>
		[DisplayName("用户ID")]
		[Description("用户ID")]
        [DataObjectField(false, false, false, 19)]
		[BindColumn(2, "UserID", "用户ID", null, "bigint", 19, 0, false)]
		public virtual Int64 UserID
		{
			get { return _UserID; }
			set { if (OnPropertyChanging("UserID", value)) { _UserID = value; OnPropertyChanged("UserID"); } }
		}

		private Int64 _SystemRoleID;
		/// <summary>角色ID</summary>
		[DisplayName("角色ID")]
		[Description("角色ID")]
        [DataObjectField(false, false, false, 19)]
		[BindColumn(3, "SystemRoleID", "角色ID", null, "bigint", 19, 0, false)]
		public virtual Int64 SystemRoleID
		{
			get { return _SystemRoleID; }
			set { if (OnPropertyChanging("SystemRoleID", value)) { _SystemRoleID = value; OnPropertyChanged("SystemRoleID"); } }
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
			    // Only the three columns are matched here; the names SystemRole and User fall
			    // through to the base indexer.
			    switch (name)
			    {
				    case "ID" : return _ID;
				    case "UserID" : return _UserID;
				    case "SystemRoleID" : return _SystemRoleID;
				    default: return base[name];
				}
			}
			set
			{
			    // Direct field writes that skip the change hooks; Convert.ToInt64 turns null into
			    // 0 and throws on a non-numeric string.
			    switch (name)
			    {
				    case "ID" : _ID = Convert.ToInt64(value); break;
				    case "UserID" : _UserID = Convert.ToInt64(value); break;
				    case "SystemRoleID" : _SystemRoleID = Convert.ToInt64(value); break;
				    default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 字段名
		/// <summary>取得用户角色关系管理字段信息的快捷方式</summary>
		public class _
		{
			///<summary>主键ID(自增列)</summary>
			public static readonly Field ID = FindByName("ID");

			///<summary>用户ID</summary>
			public static readonly Field UserID = FindByName("UserID");

			///<summary>角色ID</summary>
			public static readonly Field SystemRoleID = FindByName("SystemRoleID");

			static Field FindByName(String name) { return Meta.Table.FindByName(name); }
		}
		#endregion

		#region 扩展属性
		#endregion

		#region 扩展查询
		/// <summary>
		/// 根据主键查找
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static UserRole FindByID(Int64 id)
		{
			// Same 5000-row rule as the other lookups: a larger table is queried by ID, and a
			// smaller one is searched in Meta.Cache.
			if (Meta.Count > 5000) return Find(_.ID, id);

			return Meta.Cache.Entities.Find(_.ID, id);
		}

		/// <summary>
		/// 根据角色ID查找
		/// </summary>
		/// <param name="systemroleid"></param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static EntityList<UserRole> FindAllBySystemRoleID(Int64 systemroleid)
		{
			// Returns every link for the role. With 8000 rows, for example, FindAll queries the
			// SystemRoleID column, which the IX_UserRole_SystemRoleID index covers; with 300 rows
			// the cached list is filtered in memory.
			if (Meta.Count > 5000) return FindAll(_.SystemRoleID, systemroleid);

			return Meta.Cache.Entities.FindAll(_.SystemRoleID, systemroleid);
		}

		/// <summary>
		/// 根据用户ID查找
		/// </summary>
		/// <param name="userid"></param>
		/// <returns></returns>
		[DataObjectMethod(DataObjectMethodType.Select, false)]
		public static EntityList<UserRole> FindAllByUserID(Int64 userid)
		{
			// Mirrors FindAllBySystemRoleID for UserID, and the IX_UserRole_UserID index covers
			// the column when the lookup reaches the database.
			if (Meta.Count > 5000) return FindAll(_.UserID, userid);

			return Meta.Cache.Entities.FindAll(_.UserID, userid);
		}

		#endregion

		#region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            // SearchWhereByKeys系列方法用于构建针对字符串字段的模糊搜索，限定了仅在參數key不为空时才生成
            var whereExp = new WhereExpression();

            // A null or empty key adds no condition, so the returned string has no filter.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(whereExp.Builder, key);
            return whereExp;
		}
		#endregion

		#region 业务操作

		#endregion

	}
}
