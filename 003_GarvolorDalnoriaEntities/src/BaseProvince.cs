/*
 * Maps one row of the BaseProvince table on the MASPBiz connection to an XCode entity. It lazily
 * loads the province's cities and its country, and caches each so the query runs once. Lookups by
 * ID or country search the in-memory entity cache while the table holds fewer than 1000 rows, and
 * query the database otherwise. GetData runs raw SQL to return a province's coordinates as a
 * quoted string. Valid stamps the creation time on new rows, and OnDelete removes the child cities
 * before the province itself. Mapped properties raise change events in their setters, while the
 * name-based indexer writes the backing fields directly.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using NewLife;
using NewLife.Reflection;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>省/自治区/直辖市</summary>
    [Serializable]
    [DataObject]
    [Description("省/自治区/直辖市")]
    [BindIndex("PK_BASEPROVINCE", true, "ID")]
    [BindIndex("IX_BaseProvince_BaseCountryID", false, "BaseCountryID")]
    [BindRelation("BaseCountryID", false, "BaseCountry", "ID")]
    [BindRelation("ID", true, "BaseCity", "BaseProvinceID")]
    [BindTable("BaseProvince", Description = "省/自治区/直辖市", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class BaseProvince  :BaseDalnoriaEntity<BaseProvince>, IBaseProvince
    {
        #region 扩展属性
        /// <summary>
        /// Excluded from binary serialization, as the property is from XML, so a serialized
        /// province never carries its loaded city list.
        /// </summary>
        [NonSerialized]
        private EntityList<BaseCity> _BaseCitys;
        /// <summary>该省下的城市</summary>
        [XmlIgnore]
        public EntityList<BaseCity> BaseCitys
        {
            get
            {
                // The query runs only when nothing is cached, the ID is positive (an entity with
                // ID 0 has no rows to find), and no earlier load has been recorded under the
                // "BaseCitys" key.
                if (_BaseCitys == null && ID > 0 && !Dirtys.ContainsKey("BaseCitys"))
                {
                    _BaseCitys = BaseCity.FindAllByBaseProvinceID(ID);
                    // Recording the attempt stops later reads from querying again, even when the
                    // lookup came back null, so a missing result is not re-fetched on every
                    // access.
                    Dirtys["BaseCitys"] = true;
                }
                return  _BaseCitys;
            }
            // Assigning does not touch the "BaseCitys" key, so setting null after a load leaves
            // the property null for good rather than triggering a reload.
            set { _BaseCitys = value; }
        }

        [NonSerialized]
        private BaseCountry _BaseCountry;
        /// <summary>国家</summary>
        [XmlIgnore]
        public BaseCountry BaseCountry
        {
            get
            {
                // Same load-once rule as BaseCitys: a BaseCountryID of 0 or less, or an earlier
                // recorded attempt, skips the lookup.
                if (_BaseCountry == null && BaseCountryID > 0 && !Dirtys.ContainsKey("BaseCountry"))
                {
                    _BaseCountry = BaseCountry.FindByID(BaseCountryID);
                    // Changing BaseCountryID later does not clear this key or the cached country,
                    // so this property keeps returning the country found first.
                    Dirtys["BaseCountry"] = true;
                }
                return _BaseCountry;
            }
            set { _BaseCountry = value; }
        }

        /// <summary>国家名称</summary>
        [XmlIgnore]
        public string BaseCountryName 
        {
            get 
            {
                // Yields null whenever the country cannot be resolved, for example when
                // BaseCountryID is 0.
                return this.BaseCountry != null ? this.BaseCountry.Name : null;
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID(自增列)查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static BaseProvince FindByID(Int64 id)
        {
            // Chooses between database and cache by row count: with 1000 or more rows it issues a
            // query, while with, say, 34 rows it searches the cached entity list held in memory.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>查询省/自治区/直辖市。ID(自增列)</summary>
        /// <param name="basecountryid">所属国家或地区ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<BaseProvince> FindAllByBaseCountryID(Int64 basecountryid)
        {
            // Uses the same 1000-row threshold as FindByID, returning every province whose
            // BaseCountryID matches from either the database or the cache.
            if (Meta.Count >= 1000)
                return FindAll(_.BaseCountryID, basecountryid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.BaseCountryID, basecountryid);
        }        
        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // A null or empty key leaves the expression without conditions; otherwise the key is
            // handed to SearchWhereByKeys to add conditions to the expression's builder.
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // Returned as String through WhereExpression's conversion to text, which the method's
            // return type relies on.
            return exp;
        }


        /// <summary>
        /// Returns the first matching province's coordinates as "'Longitude,Dimensions'", including
        /// the single quotes, or an empty string when no row matches. For example, Longitude
        /// "116.4" and Dimensions "39.9" give "'116.4,39.9'".
        /// </summary>
        public static string GetData(string province)
        {
            string data = string.Empty;
            // Doubles each single quote so a name such as O'Hare stays inside the SQL literal. A
            // null province becomes an empty name. Only rows that are effective and not marked
            // deleted qualify, and the whole select statement is passed to FindAll.
            string strWhere = string.Format("select * from BaseProvince where Name='{0}' " +
                                            "and IsEffective=1 and DeletionStateCode=0",
                   (province ?? string.Empty).Replace("'", "''"));
            var list = FindAll(strWhere).ToList();
            // When several rows share the name, only the first is used; the query has no ORDER BY,
            // so which row comes first is left to the database.
            if(list!=null && list.Count>0)
            {
                BaseProvince li = list[0];
                // Values are joined as text with no numeric parsing, so a null Longitude yields
                // "',39.9'".
                data = "'"+li.Longitude + "," + li.Dimensions+"'";
            }
            return data;
        }



        #endregion

        #region 业务操作
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first and may throw. A new record then gets the current local
            // time as CreatedOn, unless CreatedOn was already assigned on this instance.
            // ModifiedOn is not stamped here.
            base.Valid(isNew);
            if (isNew && !Dirtys[_.CreatedOn]) CreatedOn = DateTime.Now;
        }

        /// <summary>已重载。删除该省时同时删除其下的城市</summary>
        /// <returns></returns>
        protected override Int32 OnDelete()
        {
            // Reading BaseCitys triggers the lazy load, so the cities are fetched and deleted
            // before the province row. If the list was assigned earlier, that assigned list is
            // what gets deleted.
            if (BaseCitys != null) BaseCitys.Delete();
            return base.OnDelete();
        }
        #endregion

        #region 属性
        /// <summary>
        /// Each mapped property below follows one pattern. The setter stores the value only when
        /// OnPropertyChanging returns true, then calls OnPropertyChanged. BindColumn gives the
        /// column order (1 to 18), SQL type and size.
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
        /// Foreign key used by both the lazy BaseCountry getter and FindAllByBaseCountryID; it is
        /// indexed by IX_BaseProvince_BaseCountryID.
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
        /// Stored as nvarchar(20); values longer than 20 characters will not fit the column.
        /// </summary>
        private String _Code;
        /// <summary>省或自治区或直辖市编码</summary>
        [DisplayName("省或自治区或直辖市编码")]
        [Description("省或自治区或直辖市编码")]
        [DataObjectField(false, false, false, 20)]
        [BindColumn(3, "Code", "省或自治区或直辖市编码", null, "nvarchar(20)", 0, 0, true)]
        public virtual String Code
        {
            get { return _Code; }
            set { if (OnPropertyChanging("Code", value)) { _Code = value; OnPropertyChanged("Code"); } }
        }

        /// <summary>
        /// GetData matches on this column by exact equality, so lookups depend on the stored
        /// spelling.
        /// </summary>
        private String _Name;
        /// <summary>省或自治区或直辖市名称</summary>
        [DisplayName("省或自治区或直辖市名称")]
        [Description("省或自治区或直辖市名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "Name", "省或自治区或直辖市名称", null, "nvarchar(100)", 0, 0, true)]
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
        [BindColumn(5, "DomesticDirectDial", "长途区号", null, "nvarchar(10)", 0, 0, true)]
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
        [BindColumn(6, "PostCode", "邮政编码", null, "nvarchar(10)", 0, 0, true)]
        public virtual String PostCode
        {
            get { return _PostCode; }
            set { if (OnPropertyChanging("PostCode", value)) { _PostCode = value; OnPropertyChanged("PostCode"); } }
        }

        /// <summary>
        /// Kept as text up to 50 characters rather than a number; GetData concatenates it
        /// unchanged.
        /// </summary>
        private String _Longitude;
        /// <summary>经度</summary>
        [DisplayName("经度")]
        [Description("经度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "Longitude", "经度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Longitude
        {
            get { return _Longitude; }
            set { if (OnPropertyChanging("Longitude", value)) { _Longitude = value; OnPropertyChanged("Longitude"); } }
        }

        /// <summary>
        /// Paired with Longitude in GetData's output, where it is always placed second.
        /// </summary>
        private String _Dimensions;
        /// <summary>维度</summary>
        [DisplayName("维度")]
        [Description("维度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(8, "Dimensions", "维度", null, "nvarchar(50)", 0, 0, true)]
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
        [BindColumn(9, "IsSystem", "是否系统默认数据", null, "bit", 0, 0, false)]
        public virtual Boolean IsSystem
        {
            get { return _IsSystem; }
            set { if (OnPropertyChanging("IsSystem", value)) { _IsSystem = value; OnPropertyChanged("IsSystem"); } }
        }

        /// <summary>
        /// The column default is 1, as declared in BindColumn.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "SortCode", "排序号", "1", "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        /// <summary>
        /// The column default is 1. GetData only returns rows where this is 1, while FindByID and
        /// FindAllByBaseCountryID ignore it.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(11, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// The column default is 0. GetData skips rows where this is 1, but the cached and ID
        /// lookups still return them.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(12, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        /// <summary>
        /// Filled automatically by Valid for new records when left unassigned.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        /// <summary>
        /// Nothing in this class fills the creator fields; callers must set CreatedBy and
        /// CreatedByName before saving.
        /// </summary>
        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(14, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(15, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Unlike CreatedOn, nothing in this class updates ModifiedOn on save.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(17, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(18, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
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
                // Reads the backing fields directly by column name. Names not listed fall through
                // to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "BaseCountryID": return _BaseCountryID;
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
                // Writes the backing fields with Convert and bypasses OnPropertyChanging and
                // OnPropertyChanged, so no change events are raised. A null value becomes 0,
                // false, String.Empty or DateTime.MinValue, depending on the field's type.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "BaseCountryID": _BaseCountryID = Convert.ToInt64(value); break;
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

        #region 字段名
        /// <summary>取得省/自治区/直辖市字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>所属国家或地区ID</summary>
            public static readonly Field BaseCountryID = FindByName("BaseCountryID");

            ///<summary>省或自治区或直辖市编码</summary>
            public static readonly Field Code = FindByName("Code");

            ///<summary>省或自治区或直辖市名称</summary>
            public static readonly Field Name = FindByName("Name");

            ///<summary>长途区号</summary>
            public static readonly Field DomesticDirectDial = FindByName("DomesticDirectDial");

            ///<summary>邮政编码</summary>
            public static readonly Field PostCode = FindByName("PostCode");

            ///<summary>经度</summary>
            public static readonly Field Longitude = FindByName("Longitude");

            ///<summary>维度</summary>
            public static readonly Field Dimensions = FindByName("Dimensions");

            ///<summary>是否系统默认数据</summary>
            public static readonly Field IsSystem = FindByName("IsSystem");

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
            /// Resolves each column's Field metadata from Meta.Table by name. The static readonly
            /// fields are initialized together the first time the nested class is used, so these
            /// names must match the BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
