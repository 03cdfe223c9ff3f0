/*
 * Adds the business behaviour of the user account entity: cascading deletion of linked rows,
 * lazily loaded related records, lookups by ID and by organisation, a duplicate-value check, a
 * modification-time concurrency check and a paged search. The related-list properties load on
 * first read and record that load in Dirtys. OnDelete reads them, so every child list is fetched
 * before it is deleted. Search validates the caller's sort with IsOrderClause and builds one WHERE
 * string through SearchWhere. It then counts the matches through SearchCount to set the page total
 * and fetches one page with the same filter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>用户登录账号</summary>
    public partial class User : BaseDalnoriaEntity<User>
    {
        #region 业务操作
        /// <summary>
        /// Reading each property below triggers its lazy load, so the child rows are fetched and
        /// deleted before base.OnDelete removes the account row itself. Deleting in the other order
        /// would leave those rows holding a UserID that no longer exists.
        /// </summary>
        protected override int OnDelete()
        {
            // The getter returns null for an unsaved account whose ID is 0, so each list is
            // checked before Delete is called on it.
            if (ADPlatformProviders != null)
                ADPlatformProviders.Delete();
            if (OSSLoginLogs != null)
                OSSLoginLogs.Delete();
            if (OSSOperationLogs != null)
                OSSOperationLogs.Delete();
            if (UserRoles != null)
                UserRoles.Delete();
            return base.OnDelete();
        }
        #endregion

        #region 扩展属性
        #region 扩展查询属性

        /// <summary>
        /// NonSerialized keeps this cache out of binary serialization, and XmlIgnore on the
        /// property keeps it out of XML, so a serialized account carries only its own columns.
        /// </summary>
        [NonSerialized]
        private EntityList<ADPlatformProvider> _ADPlatformProviders;
        /// <summary>
        /// 登录账号
        /// </summary>
        [XmlIgnore]
        public EntityList<ADPlatformProvider> ADPlatformProviders
        {
            get
            {
                // Loads at most once per instance, because the Dirtys key is set after the first
                // query and a later read then returns the held list even when it came back empty.
                // An account with ID 0 never queries. Example: account 12 read twice runs
                // FindAllByUserID(12) once, and the second read returns the same list.
                if ((_ADPlatformProviders == null || _ADPlatformProviders.Count == 0) && ID > 0 &&
                    !Dirtys.ContainsKey("ADPlatformProviders"))
                {
                    _ADPlatformProviders = ADPlatformProvider.FindAllByUserID(ID);
                    Dirtys["ADPlatformProviders"] = true;
                }
                return _ADPlatformProviders;
            }
            // Assigning a list does not touch the Dirtys key, so an assigned null or empty list is
            // still replaced by a database load on the next read if no load has happened yet.
            set { _ADPlatformProviders = value; }
        }

        [NonSerialized]
        private EntityList<OSSLoginLog> _OSSLoginLogs;
        /// <summary>
        /// 登录账号
        /// </summary>
        [XmlIgnore]
        public EntityList<OSSLoginLog> OSSLoginLogs
        {
            get
            {
                // Same load-once rule as the list above, with its own Dirtys key.
                if ((_OSSLoginLogs == null || _OSSLoginLogs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("OSSLoginLogs"))
                {
                    _OSSLoginLogs = OSSLoginLog.FindAllByUserID(ID);
                    Dirtys["OSSLoginLogs"] = true;
                }
                return _OSSLoginLogs;
            }
            set { _OSSLoginLogs = value; }
        }

        [NonSerialized]
        private EntityList<OSSOperationLog> _OSSOperationLogs;
        /// <summary>
        /// 登录账号
        /// </summary>
        [XmlIgnore]
        public EntityList<OSSOperationLog> OSSOperationLogs
        {
            get
            {
                if ((_OSSOperationLogs == null || _OSSOperationLogs.Count == 0) && ID > 0 &&
                    !Dirtys.ContainsKey("OSSOperationLogs"))
                {
                    _OSSOperationLogs = OSSOperationLog.FindAllByUserID(ID);
                    Dirtys["OSSOperationLogs"] = true;
                }
                return _OSSOperationLogs;
            }
            set { _OSSOperationLogs = value; }
        }

        [NonSerialized]
        private Organization _Organization;
        /// <summary>
        /// 登录账号
        /// </summary>
        [XmlIgnore]
        public Organization Organization
        {
            get
            {
                // Loads by this account's OrganizationID, so an OrganizationID of 0 leaves it
                // null. Once a value is held, it is returned without checking whether
                // OrganizationID has changed since.
                if (_Organization == null && OrganizationID > 0 && !Dirtys.ContainsKey("Organization"))
                {
                    _Organization = Organization.FindByID(OrganizationID);
                    Dirtys["Organization"] = true;
                }
                return _Organization;
            }
            set { _Organization = value; }
        }

        [NonSerialized]
        private EntityList<UserRole> _UserRoles;
        /// <summary>
        /// 登录账号
        /// </summary>
        [XmlIgnore]
        public EntityList<UserRole> UserRoles
        {
            get
            {
                // Same load-once rule, keyed by UserRoles. OnDelete relies on this getter to find
                // the role rows it removes.
                if ((_UserRoles == null || _UserRoles.Count == 0) && ID > 0 && !Dirtys.ContainsKey("UserRoles"))
                {
                    _UserRoles = UserRole.FindAllByUserID(ID);
                    Dirtys["UserRoles"] = true;
                }
                return _UserRoles;
            }
            set { _UserRoles = value; }
        }

        #endregion
        #endregion

        #region 扩展查询

        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public static User FindByID(Int64 id)
        {
            // Above 5000 rows the lookup goes straight to the database; at 5000 or fewer it is
            // answered from the entity cache. Example: with 4800 rows, FindByID(7) searches the
            // cache; with 5200 rows, it issues a query.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// 根据组织机构ID查找
        /// </summary>
        /// <param name="organizationid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public static EntityList<User> FindAllByOrganizationID(Int64 organizationid)
        {
            // Uses the same 5000-row threshold as FindByID. Both paths return every account whose
            // OrganizationID matches, and the IX_User_OrganizationID index covers the query path.
            if (Meta.Count > 5000) return FindAll(_.OrganizationID, organizationid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.OrganizationID, organizationid);
        }
        #endregion

        #region 扩展操作

        /// <summary>
        /// 检查指定值的记录是否存在
        /// </summary>
        /// <param name="iCodeKey">字段名</param>
        /// <param name="iCodeValue">字段值</param>
        /// <param name="iEntityId">编辑记录时指定编辑记录的EntityId</param>
        /// <returns></returns>
        public static bool CheckValueIsExist(String iCodeKey, String iCodeValue, Int64 iEntityId)
        {
            EntityList<User> iList = null;
            String[] iStr = { iCodeKey };
            // Fetches every row whose column named by iCodeKey equals the value. No other
            // condition is added, so rows marked by DeletionStateCode as deleted also count.
            iList = FindAll(iStr, new Object[] { iCodeValue });
            if (iList != null && iList.Count > 0)
            {
                // When an existing record is edited, its own row must not count as a duplicate.
                // Example: editing account 7 with one match whose ID is 7 returns false; one match
                // with ID 9, or any two matches, returns true.
                if (iEntityId > 0)
                {
                    if (iList.Count > 1)
                    {
                        //只要一个关键字找到两条以上的记录，说明一定会有相同键值的，所以不用再比较了
                        return true;    //说明存在相同键值的记录了
                    }
                    if (iEntityId != iList[0].ID)
                    {
                        return true;    //说明记录已经存在了
                    }
                }
                else
                {
                    // For a new record (iEntityId of 0 or less), any match is a duplicate; no
                    // match falls through to false.
                    if (iList.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns 0 when the stored row's ModifiedOn equals the caller's copy, 1 when it differs
        /// and 2 when no row with that ID exists. Both times are compared as text to the second, so
        /// 10:15:30.200 and 10:15:30.900 count as equal.
        /// </summary>
        public static int CheckDataIsModified(User iCheckData)
        {
            User iUser = Find(User._.ID, iCheckData.ID);
            if (null != iUser)
            {
                if (!iUser.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss").Equals(iCheckData.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss")))
                {
                    return 1;
                }
            }
            else
            {
                return 2;
            }
            return 0;
        }

        #region 查询
        /// <summary>
        /// 按登录账号、用户名查询
        /// </summary>
        /// <param name="txtLoginAccount"></param>
        /// <param name="txtUserName"></param>
        /// <param name="orderClause">排序，不带Order By</param>
        /// <param name="pageIndex">页码，1表示第一页</param>
        /// <param name="pageSize">每页行数</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<User> Search(string txtLoginAccount, string txtUserName, string Operation, String orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            var list = new EntityList<User>();
            try
            {
                // An empty sort, or one that fails IsOrderClause, falls back to newest
                // modification first.
                if (String.IsNullOrEmpty(orderClause) || !IsOrderClause(orderClause))
                {
                    orderClause = _.ModifiedOn + " DESC";
                }
                // The count uses the same filter as the page query but no paging, so
                // totalPageCount reflects all matching rows.
                totalPageCount = GetPageCount(SearchCount(txtLoginAccount, txtUserName, Operation, null, 0, 0), pageSize);
                // Rows skipped are (pageIndex - 1) * pageSize. Example: pageIndex 3 with pageSize
                // 20 skips 40 rows and returns rows 41 to 60. With the default pageSize of 1, each
                // page holds one row.
                list = FindAll(SearchWhere(txtLoginAccount, txtUserName, Operation), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // On the success path, callers always receive a list, never null.
                if (list == null)
                {
                    list = new EntityList<User>();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// 按登录账号、用户名查询
        /// </summary> 
        /// <param name="txtLoginAccount"></param>
        /// <param name="txtUserName"></param>
        /// <param name="orderClause">排序，不带Order By</param>
        /// <param name="startRowIndex">开始行，0表示第一行</param>
        /// <param name="maximumRows">最大返回行数，0表示所有行</param>
        /// <returns></returns>
        public static int SearchCount(string txtLoginAccount, string txtUserName, string Operation, String orderClause, int startRowIndex, int maximumRows)
        {
            // Counts every row the filter matches; orderClause, startRowIndex and maximumRows are
            // accepted but not passed on.
            return FindCount(SearchWhere(txtLoginAccount, txtUserName, Operation), null, null, 0, 0);
        }

        /// <summary>
        /// Accepts only a comma-separated list of this table's column names, each optionally in
        /// square brackets and optionally followed by ASC or DESC in any case. Example: "[SortCode]
        /// asc, ModifiedOn" passes, while "SortCode DESC NULLS" fails with three parts. A trailing
        /// comma also fails, because its empty item has no parts.
        /// </summary>
        private static bool IsOrderClause(String orderClause)
        {
            foreach (var item in orderClause.Split(','))
            {
                var parts = item.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2) return false;
                var name = parts[0].Trim('[', ']');
                if (String.IsNullOrEmpty(name) || Meta.Table.FindByName(name) == null) return false;
                if (parts.Length == 2 &&
                    !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) &&
                    !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

        private static string SearchWhere(string txtLoginAccount, string txtUserName, string Operation)
        {
            StringBuilder strWhere = new StringBuilder();
            // The 1=1 lets every later condition start with AND. The base filter always hides
            // soft-deleted rows and the account whose login is SuperOSSAdmin.
            strWhere.Append(" 1=1 AND DeletionStateCode=0  AND LOGINACCOUNT!='SuperOSSAdmin'");
            if (!String.IsNullOrEmpty(txtLoginAccount))
            {
                // Both text filters are substring matches, so "adm" finds any login that contains
                // it anywhere.
                strWhere.AppendFormat(" AND {0} LIKE '%{1}%'", _.LoginAccount, SafeSql(txtLoginAccount));
            }
            if (!String.IsNullOrEmpty(txtUserName))
            {
                strWhere.AppendFormat(" AND {0} LIKE '%{1}%'", _.UserName, SafeSql(txtUserName));
            }
            if (!String.IsNullOrEmpty(Operation))
            {
                // Only "1" and "0" filter on IsEffective; any other non-empty value adds no
                // condition and returns effective and ineffective accounts alike.
                switch (Operation)
                {
                    case "1":
                        strWhere.Append(" AND IsEffective=" + 1);
                        break;
                    case "0":
                        strWhere.Append(" AND IsEffective=" + 0);
                        break;
                    default:

                        break;
                }
            }
            return strWhere.ToString();
        }
        #endregion

        #endregion

    }
}
