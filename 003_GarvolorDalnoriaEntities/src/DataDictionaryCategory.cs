/*
 * An XCode entity mapped to the DataDictionaryCategory table holds dictionary type rows: code,
 * name, tree position, flags and audit fields. Its DataDictionaryItem children are loaded lazily
 * by category ID. Single-row lookups and duplicate checks search the in-memory entity cache
 * (Meta.Cache.Entities). The paged search instead builds a SQL where string by hand, checks the
 * order clause against this table's columns, and queries the database for both the count and the
 * page. Deleting a category first deletes its loaded or freshly queried child items, then the
 * category row.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using XCode;
using Garvolor.Dalnoria.ASS.Common;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>数据字典类型管理</summary>
    [Serializable]
    [DataObject]
    [Description("076.OSS.数据字典类型管理")]
    [BindIndex("PK_DATADICTIONARYCATEGORY", true, "ID")]
    [BindRelation("ID", true, "DataDictionaryItem", "DataDictionaryCategoryID")]
    [BindTable("DataDictionaryCategory", Description = "076.OSS.数据字典类型管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class DataDictionaryCategory : BaseDalnoriaEntity<DataDictionaryCategory>, IDataDictionaryCategory
    {
        #region 扩展代码
        /// <summary>
        /// Marked NonSerialized so binary serialization of a category leaves out whatever item list
        /// has been loaded into it.
        /// </summary>
        [NonSerialized]
        private EntityList<DataDictionaryItem> _DataDictionaryItems;
        /// <summary>数据字典子项表</summary>
        [XmlIgnore]
        public EntityList<DataDictionaryItem> DataDictionaryItems
        {
            // The "DataDictionaryItems" key in Dirtys works as an already-loaded marker, not as a
            // changed-field flag. The first read on a saved entity (ID > 0) queries the items and
            // sets the key, and later reads reuse the stored list. A list assigned through the
            // setter before that first read is replaced by the query result.
            get
            {
                // An unsaved entity (ID 0 or less) never queries, so it only ever sees a list set
                // through the setter, or an empty one.
                if (ID > 0 && !Dirtys.ContainsKey("DataDictionaryItems"))
                {
                    _DataDictionaryItems = DataDictionaryItem.FindAllByDataDictionaryCategoryID(this.ID);
                    Dirtys["DataDictionaryItems"] = true;
                }

                // Never returns null. When nothing is stored, a new empty list is returned each
                // time but not kept, so items added to it are lost.
                return _DataDictionaryItems ?? new EntityList<DataDictionaryItem>();
            }
            set { _DataDictionaryItems = value; }
        }

        /// <summary>
        /// Reading DataDictionaryItems here triggers the lazy query if it has not run yet. The
        /// category's items are therefore deleted even when nobody touched the property before. The
        /// value returned is the base delete's result for the category row only.
        /// </summary>
        protected override int OnDelete()
        {
            if (DataDictionaryItems != null) DataDictionaryItems.Delete();
            return base.OnDelete();
        }


        /// <summary>根据主键获取指定代理类对象</summary>
        /// <param name="id">主键ID</param>
        /// <returns>条件指定的对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static DataDictionaryCategory FindByID(Int64 id)
        {
            // Above 5000 rows the lookup goes to the database instead of the entity cache. For
            // example, with Meta.Count at 4000 the cached list is searched. Neither path filters
            // on DeletionStateCode, so a soft-deleted category can be returned.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// A null or empty key leaves the expression empty. Otherwise SearchWhereByKeys appends its
        /// conditions to the builder, and the WhereExpression is converted to a string on return.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }


        /// <summary>获取字典类型。未删除的数据</summary>
        /// <param name="totalPageCount"></param>
        /// <param name="searchWhere"></param>
        /// <param name="orderWhere"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static EntityList<DataDictionaryCategory> SearchDictionaryCategoryByWhere(ref int totalPageCount, string searchWhere, string orderWhere = null, int pageIndex=1, int pageSize=1)
        {
            // The order clause is validated before any SQL is built, so an invalid clause throws
            // ArgumentException and no query runs.
            CheckOrderWhere(orderWhere);
            StringBuilder sbWhere = new StringBuilder();
            // Every search is limited to rows not soft-deleted, with 0 written into the SQL text
            // as the flag value.
            sbWhere.AppendFormat(" {0}={1} ", _.DeletionStateCode, 0);
            if (!String.IsNullOrEmpty(searchWhere))
            {
                // The search text is matched as a substring of DictionaryTypeName through like
                // '%...%', after going through SafeSql. The same where string is then used for
                // both the count and the page query.
                sbWhere.AppendFormat(" and {0} like '%{1}%' ", _.DictionaryTypeName, SafeSql(searchWhere));
            }
            // Passing 0 and 0 as start row and maximum rows makes FindCount count every matching
            // row. GetPageCount turns that count and pageSize into the value written back through
            // the ref parameter.
            totalPageCount = GetPageCount(DataDictionaryCategory.FindCount(sbWhere.ToString(), orderWhere, null, 0, 0), pageSize);
            // pageIndex is 1-based. For example, pageIndex 3 with pageSize 20 skips (3-1)*20 = 40
            // rows and returns up to 20. With the default pageSize of 1, each page holds a single
            // row.
            return DataDictionaryCategory.FindAll(sbWhere.ToString(), orderWhere, null, (pageIndex - 1) * pageSize, pageSize);
        }

        /// <summary>排序条件只允许本表字段名，后跟可选的asc/desc，多个以逗号分隔</summary>
        /// <param name="orderWhere"></param>
        private static void CheckOrderWhere(String orderWhere)
        {
            // A null, empty or whitespace-only clause is accepted as it is, meaning no ordering.
            if (String.IsNullOrWhiteSpace(orderWhere)) return;
            // Each comma-separated term is checked on its own. An empty term, such as the one
            // after a trailing comma, splits into zero tokens and is rejected.
            foreach (var item in orderWhere.Split(','))
            {
                // A null separator array splits on whitespace, and removing empty entries
                // collapses repeated spaces. For example, "SortCode   desc" becomes ["SortCode",
                // "desc"].
                var parts = item.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                // Each term must have one or two tokens. The first, with square brackets trimmed,
                // must name a column of this table. The optional second must be asc or desc in any
                // case. So "[SortCode] DESC, ID" passes, while "SortCode desc extra" or "Name
                // ascending" throws.
                if (parts.Length < 1 || parts.Length > 2
                    || Meta.Table.FindByName(parts[0].Trim('[', ']')) == null
                    || (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("排序条件无效", "orderWhere");
            }
        }


        /// <summary>
        /// Returns the items of the first non-deleted cached category whose DictionaryTypeCode
        /// equals dicTypeCode exactly, using case-sensitive ordinal string equality. If no category
        /// matches, an empty list is returned.
        /// </summary>
        public static EntityList<DataDictionaryItem> GetDataItemByDataCategoryCode(string dicTypeCode)
        {
            EntityList<DataDictionaryItem> TheDataItem = new EntityList<DataDictionaryItem>();
            var DataTypeModel = Meta.Cache.Entities.Find(p => p.DeletionStateCode == false && p.DictionaryTypeCode == dicTypeCode);
            if (DataTypeModel!=null)
            {
                // This reads the lazy property, so the first call for a category queries the
                // database for its items.
                return DataTypeModel.DataDictionaryItems;
            }
            return TheDataItem;
        }

       /// <summary>
       /// 查询字典名称是否存在 的方法
       /// </summary>
       /// <param name="name"></param>
       /// <param name="code"></param>
       /// <param name="id"></param>
       /// <param name="columnIndex">项数为0表示判断任意项存在</param>
       /// <returns></returns>
        public static bool CheckExist(string name,string code, int id,ref int columnIndex)
        {
            // Looks in the cache for any other non-deleted category, excluding the row whose ID
            // equals id, that shares the code or the name. This lets an edited record avoid
            // matching itself. Only the first match found is examined.
            var model = Meta.Cache.Entities.Find(p => p.DeletionStateCode == false && p.ID != id && (p.DictionaryTypeCode==code || p.DictionaryTypeName == name));
            if(model != null)
            {
                // model.ID cannot equal id here because the predicate already excludes it, so this
                // branch runs for every match.
                if (model.ID != id)
                {
                    // columnIndex reports which field collided: 1 for name, 2 for code. The code
                    // check runs second, so when both collide the result is 2. When nothing
                    // matches, columnIndex keeps the caller's value.
                    if (model.DictionaryTypeName == name)
                    {
                        columnIndex = 1;
                    }
                    if (model.DictionaryTypeCode == code)
                    {
                        columnIndex = 2;
                    }

                    // A true result means a duplicate exists among non-deleted rows. Rows marked
                    // deleted never block reuse of a code or name.
                    return true;
                }
            }
            return false;
        }


        #endregion

        #region 属性
        /// <summary>
        /// Backing fields like this one are read and written directly by the string indexer below,
        /// which bypasses the property setters.
        /// </summary>
        private Int64 _ID;
        /// <summary>主键ID</summary>
        [DisplayName("主键ID")]
        [Description("主键ID")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // Each property setter follows the same pattern. OnPropertyChanging can veto the
            // change, in which case the field keeps its old value. Otherwise the field is assigned
            // and OnPropertyChanged records it, so XCode knows which columns to update.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _DictionaryTypeCode;
        /// <summary>字典类型编码</summary>
        [DisplayName("字典类型编码")]
        [Description("字典类型编码")]
        [Required(ErrorMessage = "请输入字典类型编码")]
        [StringLength(50, ErrorMessage = "最大长度为50个字符")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "DictionaryTypeCode", "字典类型编码", null, "nvarchar(50)", 0, 0, true)]
        public virtual String DictionaryTypeCode
        {
            get { return _DictionaryTypeCode; }
            set { if (OnPropertyChanging("DictionaryTypeCode", value)) { _DictionaryTypeCode = value; OnPropertyChanged("DictionaryTypeCode"); } }
        }

        /// <summary>
        /// The validation attribute allows at most 30 characters, while the column itself is
        /// nvarchar(100). Input is therefore held to the shorter limit.
        /// </summary>
        private String _DictionaryTypeName;
        /// <summary>字典类型名称</summary>
        [DisplayName("字典类型名称")]
        [Description("字典类型名称")]
        [Required(ErrorMessage = "请输入字典类型名称")]
        [StringLength(30, ErrorMessage = "最大长度为30个字符")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "DictionaryTypeName", "字典类型名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DictionaryTypeName
        {
            get { return _DictionaryTypeName; }
            set { if (OnPropertyChanging("DictionaryTypeName", value)) { _DictionaryTypeName = value; OnPropertyChanged("DictionaryTypeName"); } }
        }

        /// <summary>
        /// ParentID, NodeDepth, ParentNodeGroup and IsLeafNode describe the category's place in a
        /// tree. Nothing in this class reads or maintains them.
        /// </summary>
        private Int64 _ParentID;
        /// <summary>上级ID</summary>
        [DisplayName("上级ID")]
        [Description("上级ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(4, "ParentID", "上级ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ParentID
        {
            get { return _ParentID; }
            set { if (OnPropertyChanging("ParentID", value)) { _ParentID = value; OnPropertyChanged("ParentID"); } }
        }

        /// <summary>
        /// The column default is 1, and SortCode and IsLeafNode also declare a default of 1.
        /// </summary>
        private Int32 _NodeDepth;
        /// <summary>节点深度</summary>
        [DisplayName("节点深度")]
        [Description("节点深度")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "NodeDepth", "节点深度", "1", "int", 10, 0, false)]
        public virtual Int32 NodeDepth
        {
            get { return _NodeDepth; }
            set { if (OnPropertyChanging("NodeDepth", value)) { _NodeDepth = value; OnPropertyChanged("NodeDepth"); } }
        }

        private String _ParentNodeGroup;
        /// <summary>父节点集合</summary>
        [DisplayName("父节点集合")]
        [Description("父节点集合")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(6, "ParentNodeGroup", "父节点集合", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ParentNodeGroup
        {
            get { return _ParentNodeGroup; }
            set { if (OnPropertyChanging("ParentNodeGroup", value)) { _ParentNodeGroup = value; OnPropertyChanged("ParentNodeGroup"); } }
        }

        private Boolean _IsLeafNode;
        /// <summary>是否叶节点</summary>
        [DisplayName("是否叶节点")]
        [Description("是否叶节点")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "IsLeafNode", "是否叶节点", "1", "bit", 0, 0, false)]
        public virtual Boolean IsLeafNode
        {
            get { return _IsLeafNode; }
            set { if (OnPropertyChanging("IsLeafNode", value)) { _IsLeafNode = value; OnPropertyChanged("IsLeafNode"); } }
        }

        private String _Description;
        /// <summary>描述</summary>
        [DisplayName("描述")]
        [Description("描述")]
        [StringLength(300, ErrorMessage = "最大长度为300个字符")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(8, "Description", "描述", null, "nvarchar(300)", 0, 0, true)]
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
        [BindColumn(9, "SortCode", "排序号", "1", "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        /// <summary>
        /// Stored as a bit column, so 0 maps to false (not effective) and 1 maps to true
        /// (effective).
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "IsEffective", "是否有效(0：无效 1：有效)", null, "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// A soft-delete flag where true means deleted. The search filters compare it to 0, and the
        /// cache lookups compare it to false.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(11, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", null, "bit", 0, 0, false)]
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
        [BindColumn(12, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(13, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(14, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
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
        [BindColumn(15, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(16, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(17, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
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
            // Returns the raw backing fields for the 17 mapped column names. Any other name is
            // handed to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "DictionaryTypeCode": return _DictionaryTypeCode;
                    case "DictionaryTypeName": return _DictionaryTypeName;
                    case "ParentID": return _ParentID;
                    case "NodeDepth": return _NodeDepth;
                    case "ParentNodeGroup": return _ParentNodeGroup;
                    case "IsLeafNode": return _IsLeafNode;
                    case "Description": return _Description;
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
                // Assigns fields directly through Convert without OnPropertyChanging or
                // OnPropertyChanged, so values set this way are not recorded as property changes.
                // A null value becomes 0, false, String.Empty or DateTime.MinValue depending on
                // the target type. A value that cannot be converted throws.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "DictionaryTypeCode": _DictionaryTypeCode = Convert.ToString(value); break;
                    case "DictionaryTypeName": _DictionaryTypeName = Convert.ToString(value); break;
                    case "ParentID": _ParentID = Convert.ToInt64(value); break;
                    case "NodeDepth": _NodeDepth = Convert.ToInt32(value); break;
                    case "ParentNodeGroup": _ParentNodeGroup = Convert.ToString(value); break;
                    case "IsLeafNode": _IsLeafNode = Convert.ToBoolean(value); break;
                    case "Description": _Description = Convert.ToString(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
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
        /// <summary>取得数据字典类型管理字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>字典类型编码</summary>
            public static readonly Field DictionaryTypeCode = FindByName("DictionaryTypeCode");

            ///<summary>字典类型名称</summary>
            public static readonly Field DictionaryTypeName = FindByName("DictionaryTypeName");

            ///<summary>上级ID</summary>
            public static readonly Field ParentID = FindByName("ParentID");

            ///<summary>节点深度</summary>
            public static readonly Field NodeDepth = FindByName("NodeDepth");

            ///<summary>父节点集合</summary>
            public static readonly Field ParentNodeGroup = FindByName("ParentNodeGroup");

            ///<summary>是否叶节点</summary>
            public static readonly Field IsLeafNode = FindByName("IsLeafNode");

            ///<summary>描述</summary>
            public static readonly Field Description = FindByName("Description");

            ///<summary>排序号</summary>
            public static readonly Field SortCode = FindByName("SortCode");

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
            /// Each shortcut field is resolved once, by column name, against the table metadata.
            /// These Field objects are what the search writes into the where string and what
            /// FindByID passes to Find.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
