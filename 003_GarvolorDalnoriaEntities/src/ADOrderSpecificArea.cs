/*
 * Maps one table row that ties an order, its goal and an advertiser to a province and city, with
 * longitude and "Dimensions" kept as text. Each related order, goal or advertiser loads lazily on
 * first read and is then held on the instance, with an entry in Dirtys marking that the load was
 * tried. The static finders choose between a database query and the in-memory entity cache based
 * on the table's row count. The string indexer reads and writes the same backing fields as the
 * typed properties, and the nested `_` class supplies the Field objects that the finders use to
 * build query conditions.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 订单—广告目标—投放地区特定地理位置关系表
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("订单—广告目标—投放地区特定地理位置关系表")]
    [BindIndex("IX_ADOrderSpecificArea_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_ADOrderSpecificArea_ADOrderGoalsID", false, "ADOrderGoalsID")]
    [BindIndex("IX_ADOrderSpecificArea_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("PK_ADORDERSPECIFICAREA", true, "ID")]
    [BindTable("ADOrderSpecificArea", Description = "订单—广告目标—投放地区特定地理位置关系表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("ADOrderGoalsID", false, "ADOrderGoals", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    public class ADOrderSpecificArea : BaseDalnoriaEntity<ADOrderSpecificArea>, IADOrderSpecificArea
    {
        #region 扩展属性
        /// <summary>
        /// 上级对象
        /// </summary>
        [NonSerialized]
        private ADOrder _ADOrder;
        /// <summary>
        /// 上级对象
        /// </summary>
        [XmlIgnore]
        public ADOrder ADOrder
        {
            get
            {
                // A load is tried only when nothing is held yet, the foreign key is positive and
                // Dirtys has no "ADOrder" entry. An ADOrderID of 0 or below never triggers a
                // lookup, so the getter returns null.
                if (_ADOrder == null && ADOrderID > 0 && !Dirtys.ContainsKey("ADOrder"))
                {
                    _ADOrder = ADOrder.FindByID(ADOrderID);
                    // The flag is set even when FindByID returns nothing, so a missing order
                    // causes one lookup rather than one per read. Once an order has been loaded,
                    // changing ADOrderID does not reload it through this getter.
                    Dirtys["ADOrder"] = true;
                }
                return _ADOrder;
            }
            // Assigning here replaces the held object only; ADOrderID and the Dirtys entry are
            // left as they were.
            set { _ADOrder = value; }
        }

        /// <summary>
        /// 上级对象
        /// </summary>
        [NonSerialized]
        private ADOrderGoals _ADOrderGoals;
        /// <summary>
        /// 上级对象
        /// </summary>
        [XmlIgnore]
        public ADOrderGoals ADOrderGoals
        {
            get
            {
                // The same rule as the order getter: load only while nothing is held,
                // ADOrderGoalsID is positive and no "ADOrderGoals" entry exists in Dirtys.
                if (_ADOrderGoals == null && ADOrderGoalsID > 0 && !Dirtys.ContainsKey("ADOrderGoals"))
                {
                    _ADOrderGoals = ADOrderGoals.FindByID(ADOrderGoalsID);
                    // This marks the lookup as done even when it returns nothing, which stops
                    // later reads from querying the same missing goal again.
                    Dirtys["ADOrderGoals"] = true;
                }
                return _ADOrderGoals;
            }
            // The setter does not change ADOrderGoalsID, so the object and the key can hold
            // different values if only one of them is set.
            set { _ADOrderGoals = value; }
        }

        /// <summary>
        /// 上级对象
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>
        /// 上级对象
        /// </summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Loading requires an empty field, AdvertisersID greater than 0 and no
                // "Advertisers" key in Dirtys. For example, AdvertisersID 15 with nothing loaded
                // calls Advertisers.FindByID(15) once.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    // Recording the attempt here makes every later read return the held value, or
                    // null, without another lookup.
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // Setting a value does not update AdvertisersID or Dirtys.
            set { _Advertisers = value; }
        }
        #endregion

        #region 数据获取
        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADOrderSpecificArea FindByID(Int64 id)
        {
            // With more than 5000 rows the query goes to the database on the ID field; at 5000 or
            // fewer the whole table is searched in the entity cache. For example, a table of 4,200
            // rows looks up ID 77 in memory, while a table of 6,000 rows issues a query.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(e => e.ID == id);
        }

        /// <summary>
        /// 根据ADOrderID查找
        /// </summary>
        /// <param name="adorderid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderSpecificArea> FindAllByADOrderID(Int64 adorderid)
        {
            // This uses the same 5000-row switch as FindByID. Above it, FindAll queries on
            // ADOrderID; otherwise every cached entity whose ADOrderID matches is collected.
            if (Meta.Count > 5000) return FindAll(_.ADOrderID, adorderid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(e => e.ADOrderID == adorderid);
        }

        /// <summary>
        /// 根据ADOrderGoalsID查找
        /// </summary>
        /// <param name="adordergoalsid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderSpecificArea> FindAllByADOrderGoalsID(Int64 adordergoalsid)
        {
            // Rows are matched by ADOrderGoalsID. Large tables are queried, and small ones are
            // filtered from the cached list.
            if (Meta.Count > 5000) return FindAll(_.ADOrderGoalsID, adordergoalsid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(e => e.ADOrderGoalsID == adordergoalsid);
        }

        /// <summary>
        /// 根据AdvertisersID查找
        /// </summary>
        /// <param name="advertisersid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderSpecificArea> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Rows are matched by AdvertisersID, with the same choice between a database query and
            // a scan of the entity cache.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(e => e.AdvertisersID == advertisersid);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 构造关键字查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>条件子句</returns>
        private static String SearchWhere(String key)
        {
            // The expression starts with no conditions, so a null or empty key produces a result
            // that adds no filter.
            var exp = new WhereExpression();

            // 关键字
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            // The WhereExpression is returned where the method declares a String, so it is
            // converted to its clause text.
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// This is the auto-increment primary key. Its DataObjectField marks it as key, identity
        /// and not nullable, and its BindColumn gives bigint with precision 19.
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
            // Every property setter follows this pattern: the new value is stored and
            // OnPropertyChanged is raised only when OnPropertyChanging returns true. If it returns
            // false, the assignment is silently dropped.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// This foreign key is compared with 0 by the Advertisers getter. Values of 0 or below are
        /// treated as having no advertiser.
        /// </summary>
        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        /// <summary>
        /// The ADOrder getter and FindAllByADOrderID read this key. It has its own non-unique
        /// index.
        /// </summary>
        private Int64 _ADOrderID;
        /// <summary>订单ID</summary>
        [DisplayName("订单ID")]
        [Description("订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADOrderID", "订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID
        {
            get { return _ADOrderID; }
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        /// <summary>
        /// This is the key behind the ADOrderGoals getter and FindAllByADOrderGoalsID. It is also
        /// indexed non-uniquely.
        /// </summary>
        private Int64 _ADOrderGoalsID;
        /// <summary>广告目标ID</summary>
        [DisplayName("广告目标ID")]
        [Description("广告目标ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADOrderGoalsID", "广告目标ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderGoalsID
        {
            get { return _ADOrderGoalsID; }
            set { if (OnPropertyChanging("ADOrderGoalsID", value)) { _ADOrderGoalsID = value; OnPropertyChanged("ADOrderGoalsID"); } }
        }

        /// <summary>
        /// This value is stored as given. Nothing in this class loads or checks the row it refers
        /// to.
        /// </summary>
        private Int64 _OriginalADSpecificAreaID;
        /// <summary>原广告目标特定地理ID</summary>
        [DisplayName("原广告目标特定地理ID")]
        [Description("原广告目标特定地理ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "OriginalADSpecificAreaID", "原广告目标特定地理ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OriginalADSpecificAreaID
        {
            get { return _OriginalADSpecificAreaID; }
            set { if (OnPropertyChanging("OriginalADSpecificAreaID", value)) { _OriginalADSpecificAreaID = value; OnPropertyChanged("OriginalADSpecificAreaID"); } }
        }

        /// <summary>
        /// Province and city are kept as both numeric IDs and names. Nothing here keeps the IDs and
        /// names in step, so callers must set both.
        /// </summary>
        private Int64 _ProvinceID;
        /// <summary>省份ID</summary>
        [DisplayName("省份ID")]
        [Description("省份ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "ProvinceID", "省份ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ProvinceID
        {
            get { return _ProvinceID; }
            set { if (OnPropertyChanging("ProvinceID", value)) { _ProvinceID = value; OnPropertyChanged("ProvinceID"); } }
        }

        private Int64 _CityID;
        /// <summary>城市ID</summary>
        [DisplayName("城市ID")]
        [Description("城市ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(7, "CityID", "城市ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CityID
        {
            get { return _CityID; }
            set { if (OnPropertyChanging("CityID", value)) { _CityID = value; OnPropertyChanged("CityID"); } }
        }

        /// <summary>
        /// This is bound to nvarchar(50) and marked not nullable in DataObjectField.
        /// </summary>
        private String _ProvinceName;
        /// <summary>省份名称</summary>
        [DisplayName("省份名称")]
        [Description("省份名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(8, "ProvinceName", "省份名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ProvinceName
        {
            get { return _ProvinceName; }
            set { if (OnPropertyChanging("ProvinceName", value)) { _ProvinceName = value; OnPropertyChanged("ProvinceName"); } }
        }

        private String _CityName;
        /// <summary>城市名称</summary>
        [DisplayName("城市名称")]
        [Description("城市名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(9, "CityName", "城市名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CityName
        {
            get { return _CityName; }
            set { if (OnPropertyChanging("CityName", value)) { _CityName = value; OnPropertyChanged("CityName"); } }
        }

        /// <summary>
        /// Coordinates are stored as text of up to 50 characters rather than as numbers. This is
        /// one of two columns that DataObjectField marks as nullable.
        /// </summary>
        private String _Longitude;
        /// <summary>经度</summary>
        [DisplayName("经度")]
        [Description("经度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(10, "Longitude", "经度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Longitude
        {
            get { return _Longitude; }
            set { if (OnPropertyChanging("Longitude", value)) { _Longitude = value; OnPropertyChanged("Longitude"); } }
        }

        /// <summary>
        /// This column is bound as nvarchar(50) and is nullable, like Longitude.
        /// </summary>
        private String _Dimensions;
        /// <summary>维度</summary>
        [DisplayName("维度")]
        [Description("维度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(11, "Dimensions", "维度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Dimensions
        {
            get { return _Dimensions; }
            set { if (OnPropertyChanging("Dimensions", value)) { _Dimensions = value; OnPropertyChanged("Dimensions"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // The indexer returns the backing fields directly, without going through the
                // property getters. Any name not listed falls through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADOrderGoalsID": return _ADOrderGoalsID;
                    case "OriginalADSpecificAreaID": return _OriginalADSpecificAreaID;
                    case "ProvinceID": return _ProvinceID;
                    case "CityID": return _CityID;
                    case "ProvinceName": return _ProvinceName;
                    case "CityName": return _CityName;
                    case "Longitude": return _Longitude;
                    case "Dimensions": return _Dimensions;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the fields, so no OnPropertyChanging or OnPropertyChanged
                // call is made for them, unlike the property setters. Numeric columns go through
                // Convert.ToInt64: a null value becomes 0, the string "42" becomes 42, and a
                // non-numeric string throws FormatException.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADOrderGoalsID": _ADOrderGoalsID = Convert.ToInt64(value); break;
                    case "OriginalADSpecificAreaID": _OriginalADSpecificAreaID = Convert.ToInt64(value); break;
                    case "ProvinceID": _ProvinceID = Convert.ToInt64(value); break;
                    case "CityID": _CityID = Convert.ToInt64(value); break;
                    // String columns are converted with Convert.ToString, so numbers or other
                    // objects are stored as their text form.
                    case "ProvinceName": _ProvinceName = Convert.ToString(value); break;
                    case "CityName": _CityName = Convert.ToString(value); break;
                    case "Longitude": _Longitude = Convert.ToString(value); break;
                    case "Dimensions": _Dimensions = Convert.ToString(value); break;
                    // Names that are not columns of this table are passed to the base indexer,
                    // which decides how to store or reject them.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            /// <summary>广告目标ID</summary>
            public static readonly Field ADOrderGoalsID = FindByName("ADOrderGoalsID");

            /// <summary>原广告目标特定地理ID</summary>
            public static readonly Field OriginalADSpecificAreaID = FindByName("OriginalADSpecificAreaID");

            /// <summary>省份ID</summary>
            public static readonly Field ProvinceID = FindByName("ProvinceID");

            /// <summary>城市ID</summary>
            public static readonly Field CityID = FindByName("CityID");

            /// <summary>省份名称</summary>
            public static readonly Field ProvinceName = FindByName("ProvinceName");

            /// <summary>城市名称</summary>
            public static readonly Field CityName = FindByName("CityName");

            /// <summary>经度</summary>
            public static readonly Field Longitude = FindByName("Longitude");

            /// <summary>维度</summary>
            public static readonly Field Dimensions = FindByName("Dimensions");

            /// <summary>
            /// Each static Field above is resolved once, through this helper, from the table
            /// metadata by column name. The strings must therefore match the BindColumn names
            /// exactly.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
