/*
 * Maps one row of the DataDictionaryItem table on the MASPBiz SQL Server connection to an XCode
 * entity. It has thirteen columns backed by private fields, a name-keyed indexer over the same
 * fields, and the nested _ class holding the column Field objects that the queries use. Lookups by
 * ID and by category use the in-memory entity cache, or query the database directly once the table
 * holds more than 5000 rows. The category lookup also drops rows whose DeletionStateCode is true.
 * The DataDictionaryCategory property loads the parent category through DataDictionaryCategoryID
 * on demand and records the attempt in Dirtys so that the query is not repeated while that marker
 * is present.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.DataAccessLayer;
using XCode.Configuration;
using XCode.Cache;
using System.ComponentModel.DataAnnotations;
using Garvolor.Dalnoria.Entities;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 数据字典
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("数据字典项管理")]
    [BindIndex("IX_DataDictionaryItem_DataDictionaryCategoryID", false, "DataDictionaryCategoryID")]
    [BindIndex("PK_DATADICTIONARYITEM", true, "ID")]
    [BindRelation("DataDictionaryCategoryID", false, "DataDictionaryCategory", "ID")]
    [BindTable("DataDictionaryItem", Description = "数据字典项管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class DataDictionaryItem : BaseDalnoriaEntity<DataDictionaryItem>, IDataDictionaryItem
    {
        #region (扩展)属性

        /// <summary>
        /// Holds the parent category once loaded. NonSerialized keeps it out of binary
        /// serialization and XmlIgnore on the property keeps it out of XML, so a serialized item
        /// carries only DataDictionaryCategoryID.
        /// </summary>
        [NonSerialized]
        private DataDictionaryCategory _DataDictionaryCategory;
        /// <summary>数据字典类型</summary>
        [XmlIgnore]
        public DataDictionaryCategory DataDictionaryCategory
        {
            // Loads only when nothing is cached, the foreign key is positive and no earlier
            // attempt was recorded. An ID of 0 or below returns the field as it stands, normally
            // null, without running a query.
            get
            {
                // 如果_DataDictionaryCategory未实例化  并且  主键大于零  并且  _Dirtys里面不包含"DataDictionaryCategory"
                if (_DataDictionaryCategory == null && DataDictionaryCategoryID > 0 && !Dirtys.ContainsKey("DataDictionaryCategory"))
                {
                    // FindByID can return null when no category has this ID. The marker below is
                    // still set, so a missing parent is not looked up again on later reads.
                    _DataDictionaryCategory = DataDictionaryCategory.FindByID(DataDictionaryCategoryID);
                    // Records the load attempt in the dirty-field dictionary. Neither the setter
                    // below nor the DataDictionaryCategoryID setter removes this key, so once set,
                    // a later change of the foreign key does not by itself cause a fresh lookup.
                    Dirtys["DataDictionaryCategory"] = true;
                }
                return _DataDictionaryCategory;
            }
            // Replaces the cached object only. It changes neither DataDictionaryCategoryID nor
            // Dirtys, so a null assigned here is reloaded on the next read only if the marker was
            // never set.
            set { _DataDictionaryCategory = value; }
        }

        #endregion

        #region 扩展查询
        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static DataDictionaryItem FindByID(Int64 id)
        {
            // 数据量大时直接查询数据库
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        
        /// <summary>根据主键获取列表</summary>
        /// <param name="datadictionarycategoryid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
         public static EntityList<DataDictionaryItem> FindAllByDataDictionaryCategoryID(Int64 datadictionarycategoryid)
         {
             // Uses the same 5000-row threshold as FindByID. Above it the filter goes to the
             // database; otherwise it runs over the cached list. For example, with 1200 rows,
             // category 7 is filtered in memory. Both paths require DeletionStateCode to be false,
             // so soft-deleted items are excluded. Items with IsEffective false are still
             // returned, and no ordering by SortCode is applied.
             if (Meta.Count > 5000)
                 return FindAll(new String[] { _.DataDictionaryCategoryID, _.DeletionStateCode },
                                new Object[] {datadictionarycategoryid,false  });
             else
                 return Meta.Cache.Entities.FindAll(new String[] { _.DataDictionaryCategoryID,_.DeletionStateCode  },
                                                    new Object[] { datadictionarycategoryid, false });
         }

        #endregion

        #region 扩展操作
        /// <summary>
        /// Builds a fuzzy-match condition for a search key through SearchWhereByKeys. For a null or
        /// empty key nothing is appended and the expression stays empty.
        /// </summary>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();

            // SearchWhereByKeys系列方法用于构建针对字符串字段的模糊搜索，已经从基类转移到特性BindIndex/BindColumn上面，仅作为备用
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            // The declared return type is String, so the WhereExpression is converted to its text
            // form here rather than returned as an expression object.
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key. DataObjectField marks it as key and identity and as not nullable, matching
        /// the unique PK index declared on the class.
        /// </summary>
        private Int64 _ID;
        /// <summary>编号</summary>
        [DisplayName("编号")]
        [Description("编号")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "编号", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // Every property setter follows this pattern. The value is stored and
            // OnPropertyChanged is raised only when OnPropertyChanging returns true; otherwise the
            // field keeps its old value and no change notification is raised.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Validation requires a value and limits it to 10 characters, although the bound column is
        /// nvarchar(100). The 10-character limit therefore applies only where DataAnnotations
        /// validation is actually run.
        /// </summary>
        private String _DictionaryItemName;
        /// <summary>字典项名称</summary>
        [Required(ErrorMessage = "请输入字典项名称！")]
        [StringLength(10, ErrorMessage = "最大长度为10个字符")]
        [DisplayName("字典项名称")]
        [Description("字典项名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "DictionaryItemName", "字典项名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DictionaryItemName
        {
            get { return _DictionaryItemName; }
            set { if (OnPropertyChanging("DictionaryItemName", value)) { _DictionaryItemName = value; OnPropertyChanged("DictionaryItemName"); } }
        }

        /// <summary>
        /// Stored as text but carries a Range(1, 2147483647) check. Under DataAnnotations
        /// validation a value such as "0" fails, as does any value longer than 10 characters.
        /// </summary>
        private String _DictionaryItemValue;
        /// <summary>字典项值</summary>
        [Required(ErrorMessage = "请输入字典项值！")]
        [StringLength(10, ErrorMessage = "最大长度为10个字符")]
        [Range(1, 2147483647, ErrorMessage = "请输入大于等于1的数")]
        [DisplayName("字典项值")]
        [Description("字典项值")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "DictionaryItemValue", "字典项值", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DictionaryItemValue
        {
            get { return _DictionaryItemValue; }
            set { if (OnPropertyChanging("DictionaryItemValue", value)) { _DictionaryItemValue = value; OnPropertyChanged("DictionaryItemValue"); } }
        }

        /// <summary>
        /// Foreign key to DataDictionaryCategory, as declared by BindRelation and the non-unique
        /// category index. It drives both the DataDictionaryCategory property and
        /// FindAllByDataDictionaryCategoryID.
        /// </summary>
        private Int64 _DataDictionaryCategoryID;
        /// <summary>字典类型ID</summary>
        [DisplayName("字典类型ID")]
        [Description("字典类型ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "DataDictionaryCategoryID", "字典类型ID", null, "bigint", 19, 0, false)]
        public virtual Int64 DataDictionaryCategoryID
        {
            get { return _DataDictionaryCategoryID; }
            set { if (OnPropertyChanging("DataDictionaryCategoryID", value)) { _DataDictionaryCategoryID = value; OnPropertyChanged("DataDictionaryCategoryID"); } }
        }

        /// <summary>
        /// The column declares a default of 1, but the field itself starts at 0 until it is set or
        /// loaded.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "SortCode", "排序号", "1", "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        /// <summary>
        /// Mapped from a bit column, where true corresponds to 1 (effective). Neither lookup in
        /// this class filters on it.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "IsEffective", "是否有效(0：无效 1：有效)", null, "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Soft-delete flag from a bit column, where true (1) means deleted.
        /// FindAllByDataDictionaryCategoryID returns only rows where it is false.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", null, "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        /// <summary>
        /// Audit columns begin here. The DateTime fields hold DateTime.MinValue and the Int64
        /// fields hold 0 until they are set or loaded.
        /// </summary>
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
            // Reads the backing fields directly by column name, boxing value types. Names not
            // listed fall through to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "DictionaryItemName": return _DictionaryItemName;
                    case "DictionaryItemValue": return _DictionaryItemValue;
                    case "DataDictionaryCategoryID": return _DataDictionaryCategoryID;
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
            // Writes the backing fields directly, bypassing OnPropertyChanging and
            // OnPropertyChanged, so assignments here raise no change notification. Each value goes
            // through Convert: a null becomes 0, false, DateTime.MinValue or an empty string. Text
            // that cannot be parsed, such as "abc" for SortCode, throws FormatException.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "DictionaryItemName": _DictionaryItemName = Convert.ToString(value); break;
                    case "DictionaryItemValue": _DictionaryItemValue = Convert.ToString(value); break;
                    case "DataDictionaryCategoryID": _DataDictionaryCategoryID = Convert.ToInt64(value); break;
                    // Convert.ToInt32 throws OverflowException for a number outside the Int32
                    // range, for example an Int64 of 3000000000.
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    // Convert.ToBoolean accepts a Boolean, a number (nonzero becomes true) or the
                    // strings "True" and "False". A string such as "1" throws FormatException.
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Unrecognised names are passed on to the base indexer rather than ignored.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得数据字典项字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>编号</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>字典项名称</summary>
            public static readonly Field DictionaryItemName = FindByName("DictionaryItemName");

            ///<summary>字典项值</summary>
            public static readonly Field DictionaryItemValue = FindByName("DictionaryItemValue");

            ///<summary>字典类型ID</summary>
            public static readonly Field DataDictionaryCategoryID = FindByName("DataDictionaryCategoryID");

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
            /// Resolves a column by name from the table metadata. The static fields above each call
            /// this once when the nested class is initialised, and FindByID and
            /// FindAllByDataDictionaryCategoryID use the results as column names in their filters.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
