/*
 * Maps one row of the BaseCity table (SQL Server, connection "MASPBiz") to an entity with change
 * tracking, lazy parent lookups and cached queries. Each column property raises
 * OnPropertyChanging/OnPropertyChanged, so the base entity can record which fields changed. The
 * string indexer reads and writes the same backing fields directly and skips those events. The
 * static finders answer from the in-memory entity cache while the table holds fewer than 1000
 * rows, and query the database otherwise. BaseCountry and BaseProvince load their parent rows on
 * first read and record the attempt in Dirtys, so each entity queries a parent at most once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>城市。</summary>
    [BindTable("BaseCity", Description = "城市", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindIndex("PK_BASECITY", true, "ID")]
    [BindIndex("IX_BaseCity_BaseCountryID", false, "BaseCountryID")]
    [BindIndex("IX_BaseCity_BaseProvinceID", false, "BaseProvinceID")]
    [BindRelation("BaseCountryID", false, "BaseCountry", "ID")]
    [BindRelation("BaseProvinceID", false, "BaseProvince", "ID")]
    [Serializable]
    [DataObject]
    [Description("城市")]
    public class BaseCity : BaseDalnoriaEntity<BaseCity>, IBaseCity
    {
        #region 新增数据时为必填数据默认赋值初值

        /// <summary>
        /// 新增数据时为默认赋值初值为DateTime.Now
        /// </summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs before the CreatedOn default is applied.
            base.Valid(isNew);
           
             // The default applies only on insert, and only if the caller has not marked CreatedOn
             // dirty by setting it. A new city saved without CreatedOn gets the local
             // DateTime.Now. A caller-supplied value is kept, and an update never touches the
             // field.
             if (isNew && !Dirtys[_.CreatedOn]) CreatedOn = DateTime.Now;
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// The cached parent is excluded from binary serialization here, and from XML by XmlIgnore
        /// on the property, so only BaseCountryID travels with the entity.
        /// </summary>
        [NonSerialized]
        private BaseCountry _BaseCountry;
        /// <summary>BaseCountry</summary>
        [XmlIgnore]
        public BaseCountry BaseCountry
        {
            get 
            { 
			    // A lookup runs only when three conditions hold: nothing is cached, the ID is
			    // positive, and no earlier lookup is recorded. An ID of 0 or less means no parent
			    // and returns null without querying.
			    if (_BaseCountry == null && BaseCountryID > 0 && !Dirtys.ContainsKey("BaseCountry")) 
                {
                    _BaseCountry = BaseCountry.FindByID(BaseCountryID);
                    // "BaseCountry" is not a column name; it serves as a one-time flag in Dirtys.
                    // It is set even when FindByID returns null, so a missing country is not
                    // queried again on every read. Changing BaseCountryID later does not clear
                    // this flag or the cached object.
                    Dirtys["BaseCountry"] = true;
                }     
			    return _BaseCountry;
            }
            // The setter replaces only the cached object. It does not change BaseCountryID or the
            // Dirtys flag, so the two can disagree until BaseCountryID is set as well.
            set { _BaseCountry = value; }
        }
        /// <summary>
        /// Returns null when there is no country. Reading it can trigger the lazy lookup above.
        /// </summary>
        [XmlIgnore]
        public string BaseCountryName { get { return BaseCountry != null ? BaseCountry.Name : null; } }

        [NonSerialized]
        private BaseProvince _BaseProvince;
        /// <summary>BaseProvince</summary>
        [XmlIgnore]
        public BaseProvince BaseProvince
        {
            get 
            { 
			    // Uses the same lazy-load rule as BaseCountry, with the separate flag key
			    // "BaseProvince", so the two parents are fetched and cached independently.
			    if (_BaseProvince == null && BaseProvinceID > 0 && !Dirtys.ContainsKey("BaseProvince")) 
                {
                    _BaseProvince = BaseProvince.FindByID(BaseProvinceID);
                    // The flag is recorded even when no province is found, which prevents repeated
                    // queries for a dangling BaseProvinceID.
                    Dirtys["BaseProvince"] = true;
                }     
			    return _BaseProvince;
            }
            // Replaces only the cached province. BaseProvinceID and the "BaseProvince" flag stay
            // unchanged.
            set { _BaseProvince = value; }
        }
        /// <summary>
        /// Returns null when there is no province. Reading it can trigger the lazy province lookup.
        /// </summary>
        [XmlIgnore]
        public string BaseProvinceName { get { return BaseProvince != null ? BaseProvince.Name : null; } }
        #endregion
        #region 对象操作
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static BaseCity FindByID(Int64 id) 
        {         
            // With 999 rows, the lookup scans the cached entity list. At 1000 rows or more, it
            // issues a database query on ID. Both paths match the same field, so callers see the
            // same result either way; only the cost differs.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据BaseCountryID查找</summary>
        /// <param name="basecountryid">所属国家或地区ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<BaseCity> FindAllByBaseCountryID(Int64 basecountryid)
        {
            // Uses the same 1000-row switch as FindByID. Below it, the cached list is filtered by
            // BaseCountryID; at or above it, a FindAll query runs against the table.
            if (Meta.Count >= 1000)
                return FindAll(_.BaseCountryID, basecountryid);
            else
                return Meta.Cache.Entities.FindAll(_.BaseCountryID, basecountryid);
        }

        /// <summary>根据BaseProvinceID查找</summary>
        /// <param name="baseprovinceid">所属省或自治区或直辖市ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<BaseCity> FindAllByBaseProvinceID(Int64 baseprovinceid)
        {
            // Uses the same cache-or-query switch, filtering on BaseProvinceID.
            if (Meta.Count >= 1000)
                return FindAll(_.BaseProvinceID, baseprovinceid);
            else
                return Meta.Cache.Entities.FindAll(_.BaseProvinceID, baseprovinceid);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 条件查询
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // A null or empty key leaves the expression without conditions. Any other key is
            // handed to SearchWhereByKeys, which appends to exp.Builder. The expression is
            // returned as a String.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// This is the primary key column, declared as an identity bigint through
        /// DataObjectField(true, true, ...). FindByID and the indexer both address it by the name
        /// "ID".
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
            // Every column setter follows this pattern: OnPropertyChanging may refuse the new
            // value, and only when it returns true is the field stored and OnPropertyChanged
            // raised. Assigning through the indexer instead skips both calls.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// This column is the foreign key read by the lazy BaseCountry property and by
        /// FindAllByBaseCountryID. It is non-nullable, so "no country" is represented by a value of
        /// 0 or less.
        /// </summary>
        private Int64 _BaseCountryID;
        /// <summary>所属国家或地区ID</summary>
        [DisplayName("所属国家或地区ID")]
        [Description("所属国家或地区ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "BaseCountryID", "所属国家或地区ID", null, "bigint", 19, 0, false)]
        public virtual Int64 BaseCountryID
        {
            get { return _BaseCountryID; }
            set { if (OnPropertyChanging("BaseCountryID", value)) { _BaseCountryID = value; OnPropertyChanged("BaseCountryID"); } }
        }

        /// <summary>
        /// This column is the foreign key read by the lazy BaseProvince property and by
        /// FindAllByBaseProvinceID.
        /// </summary>
        private Int64 _BaseProvinceID;
        /// <summary>所属省或自治区或直辖市ID</summary>
        [DisplayName("所属省或自治区或直辖市ID")]
        [Description("所属省或自治区或直辖市ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "BaseProvinceID", "所属省或自治区或直辖市ID", null, "bigint", 19, 0, false)]
        public virtual Int64 BaseProvinceID
        {
            get { return _BaseProvinceID; }
            set { if (OnPropertyChanging("BaseProvinceID", value)) { _BaseProvinceID = value; OnPropertyChanged("BaseProvinceID"); } }
        }

        /// <summary>
        /// Stored as nvarchar(20); nothing in this class checks the length before saving.
        /// </summary>
        private String _Code;
        /// <summary>城市编码</summary>
        [DisplayName("城市编码")]
        [Description("城市编码")]
        [DataObjectField(false, false, false, 20)]
        [BindColumn(4, "Code", "城市编码", null, "nvarchar(20)", 0, 0, true)]
        public virtual String Code
        {
            get { return _Code; }
            set { if (OnPropertyChanging("Code", value)) { _Code = value; OnPropertyChanged("Code"); } }
        }

        private String _Name;
        /// <summary>城市名称</summary>
        [DisplayName("城市名称")]
        [Description("城市名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(5, "Name", "城市名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Name
        {
            get { return _Name; }
            set { if (OnPropertyChanging("Name", value)) { _Name = value; OnPropertyChanged("Name"); } }
        }

        private String _DomesticDirectDial;
        /// <summary>长途区号</summary>
        [DisplayName("长途区号")]
        [Description("长途区号")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(6, "DomesticDirectDial", "长途区号", null, "nvarchar(10)", 0, 0, true)]
        public virtual String DomesticDirectDial
        {
            get { return _DomesticDirectDial; }
            set { if (OnPropertyChanging("DomesticDirectDial", value)) { _DomesticDirectDial = value; OnPropertyChanged("DomesticDirectDial"); } }
        }

        private String _PostCode;
        /// <summary>邮政编码</summary>
        [DisplayName("邮政编码")]
        [Description("邮政编码")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(7, "PostCode", "邮政编码", null, "nvarchar(10)", 0, 0, true)]
        public virtual String PostCode
        {
            get { return _PostCode; }
            set { if (OnPropertyChanging("PostCode", value)) { _PostCode = value; OnPropertyChanged("PostCode"); } }
        }

        /// <summary>
        /// Longitude is kept as text (nvarchar(50)); no numeric parsing or range check happens
        /// here.
        /// </summary>
        private String _Longitude;
        /// <summary>经度</summary>
        [DisplayName("经度")]
        [Description("经度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(8, "Longitude", "经度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Longitude
        {
            get { return _Longitude; }
            set { if (OnPropertyChanging("Longitude", value)) { _Longitude = value; OnPropertyChanged("Longitude"); } }
        }

        /// <summary>
        /// Kept as text like Longitude, with the same 50-character column.
        /// </summary>
        private String _Dimensions;
        /// <summary>维度</summary>
        [DisplayName("维度")]
        [Description("维度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(9, "Dimensions", "维度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Dimensions
        {
            get { return _Dimensions; }
            set { if (OnPropertyChanging("Dimensions", value)) { _Dimensions = value; OnPropertyChanged("Dimensions"); } }
        }

        private Boolean _IsSystem;
        /// <summary>是否系统默认数据</summary>
        [DisplayName("是否系统默认数据")]
        [Description("是否系统默认数据")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "IsSystem", "是否系统默认数据", null, "bit", 0, 0, false)]
        public virtual Boolean IsSystem
        {
            get { return _IsSystem; }
            set { if (OnPropertyChanging("IsSystem", value)) { _IsSystem = value; OnPropertyChanged("IsSystem"); } }
        }

        /// <summary>
        /// The column binding declares a default of "1", but the C# field starts at 0 on a new
        /// instance unless it is assigned.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "SortCode", "排序号", "1", "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        /// <summary>
        /// The column default is "1", while the C# field starts as false until it is set.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(12, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Deletion is a flag column with a column default of "0"; the finders in this class do not
        /// filter on it.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(13, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        /// <summary>
        /// Filled with DateTime.Now by Valid on insert when the caller has not set it.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(14, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(15, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(16, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Nothing in this class sets ModifiedOn; callers must assign it on updates.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(17, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(18, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(19, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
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
                // Returns the boxed backing field for each mapped column name. Any other name,
                // such as a key that is not a column, falls through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "BaseCountryID": return _BaseCountryID;
                    case "BaseProvinceID": return _BaseProvinceID;
                    case "Code": return _Code;
                    case "Name": return _Name;
                    case "DomesticDirectDial": return _DomesticDirectDial;
                    case "PostCode": return _PostCode;
                    case "Longitude": return _Longitude;
                    case "Dimensions": return _Dimensions;
                    case "IsSystem": return _IsSystem;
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
                // Values are converted with Convert and written straight to the fields, with no
                // change events. For example, an Int32 5 given for "ID" becomes 5L, and an integer
                // 1 for "IsSystem" becomes true. A string "1" for a Boolean column throws
                // FormatException, and a null for a String column is stored as an empty string.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "BaseCountryID": _BaseCountryID = Convert.ToInt64(value); break;
                    case "BaseProvinceID": _BaseProvinceID = Convert.ToInt64(value); break;
                    case "Code": _Code = Convert.ToString(value); break;
                    case "Name": _Name = Convert.ToString(value); break;
                    case "DomesticDirectDial": _DomesticDirectDial = Convert.ToString(value); break;
                    case "PostCode": _PostCode = Convert.ToString(value); break;
                    case "Longitude": _Longitude = Convert.ToString(value); break;
                    case "Dimensions": _Dimensions = Convert.ToString(value); break;
                    case "IsSystem": _IsSystem = Convert.ToBoolean(value); break;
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

#region 属性名
       /// <summary>
	   /// 属性名的快捷方式操作类。
	   /// </summary>
        public class _
        {
            /// <summary>
            /// Resolves column metadata by name from the mapped table. The static readonly fields
            /// below are filled once, when the nested class is first used. These Field objects are
            /// what Dirtys[_.CreatedOn], Find and FindAll use to address columns.
            /// </summary>
            static Field FindByName(String name) { return Entity<BaseCity>.Meta.Table.FindByName(name); }

                /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

                /// <summary>所属国家或地区ID</summary>
            public static readonly Field BaseCountryID = FindByName("BaseCountryID");

                /// <summary>所属省或自治区或直辖市ID</summary>
            public static readonly Field BaseProvinceID = FindByName("BaseProvinceID");

                /// <summary>城市编码</summary>
            public static readonly Field Code = FindByName("Code");

                /// <summary>城市名称</summary>
            public static readonly Field Name = FindByName("Name");

                /// <summary>长途区号</summary>
            public static readonly Field DomesticDirectDial = FindByName("DomesticDirectDial");

                /// <summary>邮政编码</summary>
            public static readonly Field PostCode = FindByName("PostCode");

                /// <summary>经度</summary>
            public static readonly Field Longitude = FindByName("Longitude");

                /// <summary>维度</summary>
            public static readonly Field Dimensions = FindByName("Dimensions");

                /// <summary>是否系统默认数据</summary>
            public static readonly Field IsSystem = FindByName("IsSystem");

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
