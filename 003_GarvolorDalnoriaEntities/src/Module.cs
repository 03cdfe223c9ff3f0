/*
 * Module is the entity for the Module table, bound to the MASPBiz connection on SQL Server, and
 * one table holds both menu modules (ModuleCategory "M") and permission items ("P"), linked into a
 * tree through ParentID. Lookups by ID or application read the entity cache while the table has
 * 5000 rows or fewer and query the database above that. Paged admin search covers top-level rows
 * only, and front-end menu loaders return top-level modules for an application code, then the
 * children of a chosen parent. Lazily loaded navigation properties and GetAllModule build on the
 * same data.
 */
using System;
using System.Text;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// The bindings name the primary-key index on ID, a non-unique index on SystemApplicationID,
    /// and a relation from SystemApplicationID to SystemApplication.ID.
    /// </summary>
    [Serializable]
    [BindTable("Module", Description = "模块管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [DataObject]
    [Description("模块管理")]
    [BindIndex("PK_MODULE", true, "ID")]
    [BindIndex("IX_Module_SystemApplicationID", false, "SystemApplicationID")]
    [BindRelation("SystemApplicationID", false, "SystemApplication", "ID")]
    public class Module : BaseDalnoriaEntity<Module>, IModule
    {
        #region 对象操作
        /// <summary>
        /// Cache behind the SystemApplication property; [NonSerialized] and [XmlIgnore] keep the
        /// loaded related entity out of binary and XML serialization of a Module.
        /// </summary>
        [NonSerialized]
        private SystemApplication _SystemApplication;

        /// <summary>
        /// 应用
        /// </summary>
        [XmlIgnore]
        public SystemApplication SystemApplication
        {
            get
            {
                // The Dirtys entry acts as a "lookup already tried" flag, so a failed FindByID
                // that leaves the field null is not repeated on every read; an ID of 0 or less
                // never triggers a lookup.
                if (_SystemApplication == null && SystemApplicationID > 0 && !Dirtys.ContainsKey("SystemApplication"))
                {
                    // SystemApplication.FindByID is called before the flag is set, so if it throws
                    // the flag stays unset and the next read tries again.
                    _SystemApplication = SystemApplication.FindByID(SystemApplicationID);
                    Dirtys["SystemApplication"] = true;
                }
                return _SystemApplication;
            }
            set { _SystemApplication = value; }
        }

        /// <summary>
        /// Cache behind ChildModule, kept out of serialization in the same way as the application
        /// reference.
        /// </summary>
        [NonSerialized]
        private EntityList<Module> _ChildModule;
        /// <summary>
        /// 子模块
        /// </summary>
        [XmlIgnore]
        public EntityList<Module> ChildModule
        {
            get
            {
                // The lookup runs only for a saved row (ID above 0) and only once per instance,
                // because the Dirtys key is set even when the filtered list is empty.
                if (_ChildModule == null && ID > 0 && !Dirtys.ContainsKey("ChildModule"))
                {
                    // Reads the entity cache, not the database, and keeps only non-deleted rows of
                    // category "M" at NodeLevel 2 whose ParentID is this row's ID; children at any
                    // other level are not returned here.
                    _ChildModule = Meta.Cache.Entities.FindAll(p => !p.DeletionStateCode && p.NodeLevel == 2 && p.ModuleCategory == "M" && p.ParentID == ID);
                    Dirtys["ChildModule"] = true;
                }
                return _ChildModule;
            }
            set { _ChildModule = value; }
        }

        /// <summary>
        /// Cache behind ChildPower, loaded once per instance like ChildModule.
        /// </summary>
        [NonSerialized]
        private EntityList<Module> _ChildPower;
        /// <summary>
        /// 子权限项
        /// </summary>
        [XmlIgnore]
        public EntityList<Module> ChildPower
        {
            get
            {
                if (_ChildPower == null && ID > 0 && !Dirtys.ContainsKey("ChildPower"))
                {
                    // Unlike ChildModule, no NodeLevel condition applies: every non-deleted "P"
                    // row whose ParentID is this ID counts as a child permission item.
                    _ChildPower = Meta.Cache.Entities.FindAll(p => !p.DeletionStateCode && p.ModuleCategory == "P" && p.ParentID == ID);
                    Dirtys["ChildPower"] = true;
                }
                return _ChildPower;
            }
            set { _ChildPower = value; }
        }

        /// <summary>
        /// Builds a dropdown of effective, non-deleted "M" modules headed by a "--请选择--" entry with
        /// value -1; option must not be null, since option.Equals is called on it. For "Mm" and
        /// "Mp" the entry whose ID equals ParentId is selected; for any other option the entry
        /// matching module.ParentID is selected instead.
        /// </summary>
        public static List<SelectListItem> GetAllModule(Module module, long ParentId, string option)
        {
            EntityList<Module> modules = new EntityList<Module>();
            // With "Mp" the list excludes top-level rows (ParentId -1 or 0); every other option
            // lists all modules regardless of level.
            if (option.Equals("Mp"))
            { modules = FindAll("select Name,ID,ParentID from Module where 1=1 and  DeletionStateCode=0 and IsEffective=1 and ModuleCategory='M' and ParentId!=-1 and ParentId!=0"); }
            else { modules = FindAll("select Name,ID,ParentID from Module where 1=1 and  DeletionStateCode=0 and IsEffective=1 and ModuleCategory='M'"); }
            List<SelectListItem> selectList = new List<SelectListItem>();
            // A null module is replaced with a fresh instance, so the later module.ID and
            // module.ParentID reads do not throw; its fields start at their default values.
            if (module == null)
            {
                module = new Module();
            }
            // The placeholder is pre-selected only when module.ID is 0 and option is neither "Mm"
            // nor "Mp"; in every other case it is added unselected.
            if (module.ID == 0)
            {

                if (option.Equals("Mm"))
                {
                    selectList.Add(new SelectListItem { Text = "--请选择--", Value = "-1" });
                }
                else if (option.Equals("Mp"))
                {
                    selectList.Add(new SelectListItem { Text = "--请选择--", Value = "-1" });
                }
                else
                {
                    // Example: option "x" with a new module (ID 0) gives a selected placeholder;
                    // if that module's ParentID (0 by default) matches no listed ID, the
                    // placeholder stays the selected item.
                    selectList.Add(new SelectListItem { Text = "--请选择--", Value = "-1", Selected = true });
                }
            }
            else
            {
                // For an existing module the placeholder is never selected, leaving the selection
                // to the matching parent entry.
                selectList.Add(new SelectListItem { Text = "--请选择--", Value = "-1" });
            }
            foreach (Module module2 in modules)
            {
                // Example: option "Mm", ParentId 7, modules with IDs 5 and 7 give items "-1", "5"
                // and "7", with only "7" marked Selected.
                if (option.Equals("Mm") || option.Equals("Mp"))
                {
                    if (module2.ID == ParentId)
                    {
                        selectList.Add(new SelectListItem { Text = module2.Name, Value = module2.ID.ToString(), Selected = true });
                    }
                    else
                    {
                        selectList.Add(new SelectListItem { Text = module2.Name, Value = module2.ID.ToString() });
                    }
                }
                else
                {
                    // For other options the selection follows the passed module's ParentID, not
                    // the ParentId argument.
                    if (module2.ID == module.ParentID)
                    {
                        selectList.Add(new SelectListItem { Text = module2.Name, Value = module2.ID.ToString(), Selected = true });
                    }
                    else
                    {
                        selectList.Add(new SelectListItem { Text = module2.Name, Value = module2.ID.ToString() });
                    }
                }
            }
            return selectList;
        }
        #endregion

        #region 扩展查询
        /// <summary>根据id查找</summary>
        /// <param name="id">id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static Module FindByID(Int64 id)
        {
            // Above 5000 rows the lookup queries the database; at 5000 or fewer it searches
            // Meta.Cache.Entities, so a count of exactly 5000 still uses the cache.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据系统应用ID查找</summary>
        /// <param name="systemapplicationid">系统应用ID</param>
        /// <returns>实体集</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<Module> FindAllBySystemApplicationID(Int64 systemapplicationid)
        {
            // Same threshold as FindByID: database query above 5000 rows, cached list otherwise.
            if (Meta.Count > 5000)
                return FindAll(_.SystemApplicationID, systemapplicationid);
            return Meta.Cache.Entities.FindAll(_.SystemApplicationID, systemapplicationid);
        }

        /// <summary>
        /// Returns true when iCodeValue is already taken in column iCodeKey by a row other than
        /// iEntityId. An iEntityId above 0 means an existing row being edited, while 0 or less
        /// means a new row, for which any match at all counts as taken.
        /// </summary>
        public static bool CheckValueIsExist(String iCodeKey, String iCodeValue, long iEntityId)
        {
            // The value passes through SafeSql before the lookup, and deleted rows are not
            // filtered out, so a value held only by a deleted row still counts.
            EntityList<Module> entityList = FindAll(new String[] { iCodeKey }, new object[] { SafeSql(iCodeValue) });
            if (entityList != null && entityList.Count > 0)
            {
                if (iEntityId > 0)
                {
                    // Two or more matches for an existing row always mean a duplicate, whichever
                    // of them is the row itself.
                    if (entityList.Count > 1)
                    {
                        return true;
                    }
                    // Example: editing ID 12 where the single match has ID 12 returns false, while
                    // a single match with ID 9 returns true.
                    if (entityList.Count > 0 && iEntityId != entityList[0].ID)
                    {
                        return true;
                    }
                }
                else
                {
                    // For a new row a single match is already a clash.
                    if (entityList.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region 查询功能
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="txtSearchWhere"></param>
        /// <param name="orderClause"></param>
        /// <param name="totalPageCount"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<Module> Search(String txtSearchWhere, String orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            // Paged search over top-level modules; pageIndex is 1-based, and totalPageCount is
            // written back through ref whether or not the page holds rows.
            var objLog = new EntityList<Module>();
            try
            {
                if (String.IsNullOrEmpty(orderClause))
                {
                    // With no order given, the newest changes come first, by ModifiedOn
                    // descending.
                    orderClause = _.ModifiedOn + " DESC";
                }
                // The page count is taken from a count query using the same filter as the page
                // query, so both reflect the same rows; GetPageCount turns that row count and
                // pageSize into pages.
                totalPageCount = GetPageCount(SearchCount(txtSearchWhere, null, 0, 0), pageSize);
                // Example: pageIndex 3 with pageSize 20 skips (3 - 1) * 20 = 40 rows and returns
                // up to 20; pageIndex 1 skips none.
                objLog = FindAll(SearchWhere(txtSearchWhere), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // A null result is turned into an empty list, so callers never receive null.
                if (objLog == null)
                {
                    objLog = new EntityList<Module>();
                }
            }
            catch (Exception)
            {
                // The catch rethrows with the original stack trace, so a database error still
                // reaches the caller.
                throw;
            }

            return objLog;
        }

        /// <summary>
        /// 查询的总记录数
        /// </summary>
        /// <param name="txtSearchWhere"></param>
        /// <param name="orderClause"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <returns></returns>
        public static int SearchCount(String txtSearchWhere, String orderClause, Int32 startRowIndex, Int32 maximumRows)
        {
            // Counts rows matching SearchWhere's filter with no ordering or paging.
            return FindCount(SearchWhere(txtSearchWhere), null, null, 0, 0);
        }

        private static String SearchWhere(string txtSearchWhere)
        {
            // The base filter keeps non-deleted rows whose ParentID is 0 or -1; both values mark a
            // top-level module in this code.
            StringBuilder strWhere = new StringBuilder(" 1=1 AND DeletionStateCode=0 and (parentId=0 or parentId=-1)");
            {
                if (!String.IsNullOrEmpty(txtSearchWhere))
                {
                    // A non-empty search text adds a Name LIKE '%text%' condition after passing
                    // through SafeSql; empty or null text leaves only the base filter.
                    strWhere.AppendFormat(" AND {0} LIKE '%{1}%'", _.Name, SafeSql(txtSearchWhere));
                }
            }
            return strWhere.ToString();
        }
        #endregion

        #region 前台调用的方法
        /// <summary>
        /// 根据应用代码获取该应用下的模块（顶级节点模块）
        /// </summary>
        /// <param name="appCode"></param>
        /// <returns></returns>
        public static EntityList<Module> GetParentModulesByApplicationCode(string appCode)
        {
            //1. 查询应用id
            var application = Entity<SystemApplication>.Meta.Cache.Entities.Find(p => !p.DeletionStateCode && p.IsEffective && p.AppCode == appCode);
            // With no non-deleted, effective application whose AppCode matches in the
            // SystemApplication cache, an empty list is returned and the Module table is not
            // queried.
            if (application != null)
            {
                // The bit columns DeletionStateCode, IsEffective and IsShow are compared to
                // literal 0 and 1 in SQL, so only visible, effective, undeleted modules of that
                // application are returned.
                var whereBuilder = new StringBuilder();
                whereBuilder.AppendFormat(" {0} = {1} ", _.DeletionStateCode, 0);
                whereBuilder.AppendFormat(" and {0} = {1} ", _.IsEffective, 1);
                whereBuilder.AppendFormat(" and {0} = {1} ", _.IsShow, 1);
                whereBuilder.AppendFormat(" and {0} = {1} ", _.SystemApplicationID, application.ID);
                // Top level means ParentID 0 or -1, matching the same rule used in SearchWhere.
                whereBuilder.AppendFormat(" and ({0} = {1} or {0}={2})", _.ParentID, 0, -1);
                // Results are ordered by SortCode ascending.
                return FindAll(whereBuilder.ToString(), _.SortCode, null, 0, 0);
            }
            return new EntityList<Module>();
        }

        /// <summary>
        /// 根据父节点id和登录账号获取该节点下的模块（子节点模块）
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="loginAccount"></param>
        /// <returns></returns>
        public static EntityList<Module> GetChildModulesByParentID(long pID, string loginAccount)
        {
            // Returns visible, effective, undeleted rows whose ParentID equals pID, of any
            // category and NodeLevel, ordered by SortCode; loginAccount must not be null because
            // Equals is called on it.
            var whereBuilder = new StringBuilder();
            whereBuilder.AppendFormat(" {0} = {1} ", _.DeletionStateCode, 0);
            whereBuilder.AppendFormat(" and {0} = {1} ", _.IsEffective, 1);
            whereBuilder.AppendFormat(" and {0} = {1} ", _.IsShow, 1);
            whereBuilder.AppendFormat(" and {0} = {1} ", _.ParentID, pID);
            // The comparison is ordinal and case-sensitive, so only the exact account name
            // "SuperOSSAdmin" keeps the three administrative modules in the result.
            if (!loginAccount.Equals("SuperOSSAdmin"))
            {
                // Every other account loses the rows whose Code is ModuleList,
                // ApplicationManagement or DataDictionaryManagement, each excluded by its own !=
                // condition.
                whereBuilder.AppendFormat(" and {0} != '{1}' ", _.Code, "ModuleList");
                whereBuilder.AppendFormat(" and {0} != '{1}' ", _.Code, "ApplicationManagement");
                whereBuilder.AppendFormat(" and {0} != '{1}' ", _.Code, "DataDictionaryManagement");
            }
            return FindAll(whereBuilder.ToString(), _.SortCode, null, 0, 0);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key; per DataObjectField it is the key, an identity column and not nullable, so
        /// new rows have 0 here until saved, which is why ChildModule and ChildPower skip lookups
        /// while ID is 0.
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
            // Each setter assigns only when OnPropertyChanging returns true and then raises
            // OnPropertyChanged; the same pattern repeats for every column property below.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Code is [Required] for MVC validation and is the column GetChildModulesByParentID
        /// filters on to hide administrative modules.
        /// </summary>
        private String _Code;
        /// <summary>模块编码</summary>
        [DisplayName("模块编码")]
        [Description("模块编码")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "Code", "模块编码", null, "nvarchar(100)", 0, 0, true)]
        [Required(ErrorMessage = "模块编码不能为空")]
        public virtual String Code
        {
            get { return _Code; }
            set { if (OnPropertyChanging("Code", value)) { _Code = value; OnPropertyChanged("Code"); } }
        }

        private String _Name;
        /// <summary>模块名称</summary>
        [DisplayName("模块名称")]
        [Description("模块名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "Name", "模块名称", null, "nvarchar(100)", 0, 0, true)]
        [Required(ErrorMessage = "模块名称不能为空")]
        public virtual String Name
        {
            get { return _Name; }
            set { if (OnPropertyChanging("Name", value)) { _Name = value; OnPropertyChanged("Name"); } }
        }

        private String _Description;
        /// <summary>模块说明</summary>
        [DisplayName("模块说明")]
        [Description("模块说明")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(4, "Description", "模块说明", null, "nvarchar(300)", 0, 0, true)]
        public virtual String Description
        {
            get { return _Description; }
            set { if (OnPropertyChanging("Description", value)) { _Description = value; OnPropertyChanged("Description"); } }
        }

        /// <summary>
        /// SmallIcon is declared not nullable in DataObjectField, unlike the middle and large
        /// icons.
        /// </summary>
        private String _SmallIcon;
        /// <summary>模块小图标</summary>
        [DisplayName("模块小图标")]
        [Description("模块小图标")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(5, "SmallIcon", "模块小图标", null, "nvarchar(300)", 0, 0, true)]
        public virtual String SmallIcon
        {
            get { return _SmallIcon; }
            set { if (OnPropertyChanging("SmallIcon", value)) { _SmallIcon = value; OnPropertyChanged("SmallIcon"); } }
        }

        private String _MiddleIcon;
        /// <summary>模块中图标</summary>
        [DisplayName("模块中图标")]
        [Description("模块中图标")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(6, "MiddleIcon", "模块中图标", null, "nvarchar(300)", 0, 0, true)]
        public virtual String MiddleIcon
        {
            get { return _MiddleIcon; }
            set { if (OnPropertyChanging("MiddleIcon", value)) { _MiddleIcon = value; OnPropertyChanged("MiddleIcon"); } }
        }

        private String _LargeIcon;
        /// <summary>模块大图标</summary>
        [DisplayName("模块大图标")]
        [Description("模块大图标")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(7, "LargeIcon", "模块大图标", null, "nvarchar(300)", 0, 0, true)]
        public virtual String LargeIcon
        {
            get { return _LargeIcon; }
            set { if (OnPropertyChanging("LargeIcon", value)) { _LargeIcon = value; OnPropertyChanged("LargeIcon"); } }
        }

        private String _AccessAddress;
        /// <summary>应用网址</summary>
        [DisplayName("应用网址")]
        [Description("应用网址")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(8, "AccessAddress", "应用网址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String AccessAddress
        {
            get { return _AccessAddress; }
            set { if (OnPropertyChanging("AccessAddress", value)) { _AccessAddress = value; OnPropertyChanged("AccessAddress"); } }
        }

        /// <summary>
        /// Parent link within this same table; 0 and -1 both mark a top-level row in the queries
        /// above, and ChildModule and ChildPower match their children against it.
        /// </summary>
        private Int64 _ParentID;
        /// <summary>上级模块</summary>
        [DisplayName("上级模块")]
        [Description("上级模块")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "ParentID", "上级模块", null, "bigint", 19, 0, false)]
        public virtual Int64 ParentID
        {
            get { return _ParentID; }
            set { if (OnPropertyChanging("ParentID", value)) { _ParentID = value; OnPropertyChanged("ParentID"); } }
        }

        private Int64 _SystemApplicationID;
        /// <summary>应用ID</summary>
        [DisplayName("应用ID")]
        [Description("应用ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "SystemApplicationID", "应用ID", null, "bigint", 19, 0, false)]
        public virtual Int64 SystemApplicationID
        {
            get { return _SystemApplicationID; }
            set { if (OnPropertyChanging("SystemApplicationID", value)) { _SystemApplicationID = value; OnPropertyChanged("SystemApplicationID"); } }
        }

        /// <summary>
        /// A one-character code: "M" for a module and "P" for a permission item, the two values
        /// ChildModule, ChildPower and GetAllModule filter on.
        /// </summary>
        private String _ModuleCategory;
        /// <summary>模块类型(M：模块 P：权限项)</summary>
        [DisplayName("模块类型M：模块P：权限项")]
        [Description("模块类型(M：模块 P：权限项)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(11, "ModuleCategory", "模块类型(M：模块 P：权限项)", null, "nvarchar(1)", 0, 0, true)]
        public virtual String ModuleCategory
        {
            get { return _ModuleCategory; }
            set { if (OnPropertyChanging("ModuleCategory", value)) { _ModuleCategory = value; OnPropertyChanged("ModuleCategory"); } }
        }

        /// <summary>
        /// Declared nullable in DataObjectField but held as Int32; ChildModule only matches rows
        /// where it equals 2.
        /// </summary>
        private Int32 _NodeLevel;
        /// <summary>节点阶层</summary>
        [DisplayName("节点阶层")]
        [Description("节点阶层")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(12, "NodeLevel", "节点阶层", null, "int", 10, 0, false)]
        public virtual Int32 NodeLevel
        {
            get { return _NodeLevel; }
            set { if (OnPropertyChanging("NodeLevel", value)) { _NodeLevel = value; OnPropertyChanged("NodeLevel"); } }
        }

        private Boolean _IsPublic;
        /// <summary>是否公开(0：未公开 1：公开)</summary>
        [DisplayName("是否公开0：未公开1：公开")]
        [Description("是否公开(0：未公开 1：公开)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(13, "IsPublic", "是否公开(0：未公开 1：公开)", null, "bit", 0, 0, false)]
        public virtual Boolean IsPublic
        {
            get { return _IsPublic; }
            set { if (OnPropertyChanging("IsPublic", value)) { _IsPublic = value; OnPropertyChanged("IsPublic"); } }
        }

        private Boolean _IsShow;
        /// <summary>是否显示(0：未显示 1：显示)</summary>
        [DisplayName("是否显示0：未显示1：显示")]
        [Description("是否显示(0：未显示 1：显示)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(14, "IsShow", "是否显示(0：未显示 1：显示)", null, "bit", 0, 0, false)]
        public virtual Boolean IsShow
        {
            get { return _IsShow; }
            set { if (OnPropertyChanging("IsShow", value)) { _IsShow = value; OnPropertyChanged("IsShow"); } }
        }

        private Boolean _IsDefault;
        /// <summary>是否默认</summary>
        [DisplayName("是否默认")]
        [Description("是否默认")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(15, "IsDefault", "是否默认", null, "bit", 0, 0, false)]
        public virtual Boolean IsDefault
        {
            get { return _IsDefault; }
            set { if (OnPropertyChanging("IsDefault", value)) { _IsDefault = value; OnPropertyChanged("IsDefault"); } }
        }

        /// <summary>
        /// The column binding declares a default of "1"; the front-end menu queries sort by this
        /// value.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "SortCode", "排序号", "1", "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(17, "IsEffective", "是否有效(0：无效 1：有效)", null, "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Soft-delete flag: true marks a deleted row, and every query and cache filter in this
        /// class excludes such rows.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(18, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", null, "bit", 0, 0, false)]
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
        [BindColumn(19, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(20, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(21, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Used as the default sort key, newest first, in Search.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(22, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(23, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(24, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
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
                // The indexer reads and writes the backing fields directly, so sets made through
                // it skip OnPropertyChanging and OnPropertyChanged, unlike the property setters.
                switch (name)
                {
                    case "ID": return _ID;
                    case "Code": return _Code;
                    case "Name": return _Name;
                    case "Description": return _Description;
                    case "SmallIcon": return _SmallIcon;
                    case "MiddleIcon": return _MiddleIcon;
                    case "LargeIcon": return _LargeIcon;
                    case "AccessAddress": return _AccessAddress;
                    case "ParentID": return _ParentID;
                    case "SystemApplicationID": return _SystemApplicationID;
                    case "ModuleCategory": return _ModuleCategory;
                    case "NodeLevel": return _NodeLevel;
                    case "IsPublic": return _IsPublic;
                    case "IsShow": return _IsShow;
                    case "IsDefault": return _IsDefault;
                    case "SortCode": return _SortCode;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    // Names that are not columns of this table fall through to the base entity's
                    // indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Each value is converted to the column's type with Convert, so a null becomes 0
                // for numbers and false for booleans, and an unconvertible value throws.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "Code": _Code = Convert.ToString(value); break;
                    case "Name": _Name = Convert.ToString(value); break;
                    case "Description": _Description = Convert.ToString(value); break;
                    case "SmallIcon": _SmallIcon = Convert.ToString(value); break;
                    case "MiddleIcon": _MiddleIcon = Convert.ToString(value); break;
                    case "LargeIcon": _LargeIcon = Convert.ToString(value); break;
                    case "AccessAddress": _AccessAddress = Convert.ToString(value); break;
                    case "ParentID": _ParentID = Convert.ToInt64(value); break;
                    case "SystemApplicationID": _SystemApplicationID = Convert.ToInt64(value); break;
                    case "ModuleCategory": _ModuleCategory = Convert.ToString(value); break;
                    case "NodeLevel": _NodeLevel = Convert.ToInt32(value); break;
                    case "IsPublic": _IsPublic = Convert.ToBoolean(value); break;
                    case "IsShow": _IsShow = Convert.ToBoolean(value); break;
                    case "IsDefault": _IsDefault = Convert.ToBoolean(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Unknown names are passed on to the base entity's indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得模块管理字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field metadata for each column, looked up once by name from Meta.Table, used
            /// wherever this class builds query conditions and ordering.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field Code = FindByName("Code");
            public static readonly Field Name = FindByName("Name");
            public static readonly Field Description = FindByName("Description");
            public static readonly Field SmallIcon = FindByName("SmallIcon");
            public static readonly Field MiddleIcon = FindByName("MiddleIcon");
            public static readonly Field LargeIcon = FindByName("LargeIcon");
            public static readonly Field AccessAddress = FindByName("AccessAddress");
            public static readonly Field ParentID = FindByName("ParentID");
            public static readonly Field SystemApplicationID = FindByName("SystemApplicationID");
            public static readonly Field ModuleCategory = FindByName("ModuleCategory");
            public static readonly Field NodeLevel = FindByName("NodeLevel");
            public static readonly Field IsPublic = FindByName("IsPublic");
            public static readonly Field IsShow = FindByName("IsShow");
            public static readonly Field IsDefault = FindByName("IsDefault");
            public static readonly Field SortCode = FindByName("SortCode");
            public static readonly Field IsEffective = FindByName("IsEffective");
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Resolves a column by its property name from the table metadata, so each static field
            /// above depends on a column of that exact name existing in the mapping.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
