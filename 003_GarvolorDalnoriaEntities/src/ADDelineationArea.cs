/*
 * Maps the ADDelineationArea table on the MASPBiz SQL Server connection to an entity that ties an
 * advertiser and an ADTargetID to a circled area. The area is a center location with its longitude
 * and dimensions stored as text, a Distance, and an optional province and city name. Lookups by ID
 * or by advertiser use the entity cache for up to 5000 rows and the database beyond that, and the
 * Advertisers property loads its parent once when first read. The typed properties, the string
 * indexer and the nested _ field table name the same nine columns and must be kept in step.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告目标—投放地区圈定地理位置关系表</summary>
    [Serializable]
    [DataObject]
    [Description("广告目标—投放地区圈定地理位置关系表")]
    [BindIndex("PK_ADDELINEATIONAREA", true, "ID")]
    [BindIndex("IX_ADDelineationArea_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADDelineationArea", Description = "广告目标—投放地区圈定地理位置关系表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADDelineationArea : BaseDalnoriaEntity<ADDelineationArea>, IADDelineationArea
    {
        #region 对象操作
        /// <summary>
        /// The cached parent advertiser, kept out of binary and XML serialization so that only
        /// AdvertisersID is carried.
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // The Dirtys key records that the lookup has run, so a missing advertiser is
                // queried once and then left null. An AdvertisersID of 0 or below never starts a
                // query.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers")) { _Advertisers = Advertisers.FindByID(AdvertisersID); Dirtys["Advertisers"] = true; }
                return _Advertisers;
            }
            set { _Advertisers = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADDelineationArea FindByID(Int64 id)
        {
            // Above 5000 rows the database is queried by ID. At 5000 or fewer, the cached entity
            // list is searched.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主IDAdvertisersID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体数组</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADDelineationArea> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Returns every circled area for the advertiser, from the database above 5000 rows and
            // from the entity cache otherwise.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion
        #region 高级查询
        /// <summary>SearchWhere查询</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // A null or empty key yields an expression with no conditions. The WhereExpression
            // reaches the caller through its String conversion.
            WhereExpression exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion
        #region 属性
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
        /// Unlike AdvertisersID, this column has no BindIndex or BindRelation on the class, so no
        /// navigation property or cached lookup exists for it.
        /// </summary>
        private Int64 _ADTargetID;
        /// <summary>广告目标ID</summary>
        [DisplayName("广告目标ID")]
        [Description("广告目标ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADTargetID", "广告目标ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADTargetID
        {
            get { return _ADTargetID; }
            set { if (OnPropertyChanging("ADTargetID", value)) { _ADTargetID = value; OnPropertyChanged("ADTargetID"); } }
        }

        /// <summary>
        /// DataObjectField marks this column as not nullable with length 100, matching
        /// nvarchar(100).
        /// </summary>
        private String _CenterLocation;
        /// <summary>中心地点</summary>
        [DisplayName("中心地点")]
        [Description("中心地点")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "CenterLocation", "中心地点", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CenterLocation
        {
            get { return _CenterLocation; }
            set { if (OnPropertyChanging("CenterLocation", value)) { _CenterLocation = value; OnPropertyChanged("CenterLocation"); } }
        }

        /// <summary>
        /// This value and the next are stored as nvarchar(50) text, not numbers. The entity does no
        /// numeric parsing or range checking on them.
        /// </summary>
        private String _CenterLocationLongitude;
        /// <summary>中心地点的经度</summary>
        [DisplayName("中心地点的经度")]
        [Description("中心地点的经度")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(5, "CenterLocationLongitude", "中心地点的经度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CenterLocationLongitude
        {
            get { return _CenterLocationLongitude; }
            set { if (OnPropertyChanging("CenterLocationLongitude", value)) { _CenterLocationLongitude = value; OnPropertyChanged("CenterLocationLongitude"); } }
        }

        private String _CenterLocationDimensions;
        /// <summary>中心地点的维度</summary>
        [DisplayName("中心地点的维度")]
        [Description("中心地点的维度")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(6, "CenterLocationDimensions", "中心地点的维度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CenterLocationDimensions
        {
            get { return _CenterLocationDimensions; }
            set { if (OnPropertyChanging("CenterLocationDimensions", value)) { _CenterLocationDimensions = value; OnPropertyChanged("CenterLocationDimensions"); } }
        }

        /// <summary>
        /// A non-nullable int column with no default in BindColumn.
        /// </summary>
        private Int32 _Distance;
        /// <summary>距离</summary>
        [DisplayName("距离")]
        [Description("距离")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "Distance", "距离", null, "int", 10, 0, false)]
        public virtual Int32 Distance
        {
            get { return _Distance; }
            set { if (OnPropertyChanging("Distance", value)) { _Distance = value; OnPropertyChanged("Distance"); } }
        }

        /// <summary>
        /// ProvinceName and CityName are the only columns whose DataObjectField allows null.
        /// </summary>
        private String _ProvinceName;
        /// <summary>省份名称</summary>
        [DisplayName("省份名称")]
        [Description("省份名称")]
        [DataObjectField(false, false, true, 50)]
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
        [DataObjectField(false, false, true, 50)]
        [BindColumn(9, "CityName", "城市名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CityName
        {
            get { return _CityName; }
            set { if (OnPropertyChanging("CityName", value)) { _CityName = value; OnPropertyChanged("CityName"); } }
        }
        #endregion
        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the raw field for the nine column names, matched case-sensitively. Any other
            // name goes to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADTargetID": return _ADTargetID;
                    case "CenterLocation": return _CenterLocation;
                    case "CenterLocationLongitude": return _CenterLocationLongitude;
                    case "CenterLocationDimensions": return _CenterLocationDimensions;
                    case "Distance": return _Distance;
                    case "ProvinceName": return _ProvinceName;
                    case "CityName": return _CityName;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // These writes bypass OnPropertyChanging and OnPropertyChanged. The Int64
                    // conversions turn null into 0 and throw on non-numeric text.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADTargetID": _ADTargetID = Convert.ToInt64(value); break;
                    // Convert.ToString stores a non-string value as its text form under the
                    // current culture. For example, a double 116.4 may become "116,4" in a culture
                    // that uses a comma as decimal separator.
                    case "CenterLocation": _CenterLocation = Convert.ToString(value); break;
                    case "CenterLocationLongitude": _CenterLocationLongitude = Convert.ToString(value); break;
                    case "CenterLocationDimensions": _CenterLocationDimensions = Convert.ToString(value); break;
                    // Convert.ToInt32 throws OverflowException for values outside the Int32 range,
                    // such as a long of 3000000000.
                    case "Distance": _Distance = Convert.ToInt32(value); break;
                    case "ProvinceName": _ProvinceName = Convert.ToString(value); break;
                    case "CityName": _CityName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        #region 字段名
        /// <summary>取得投放圈定地理位置字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field descriptors, looked up once by column name from the table metadata when _ is
            /// first used. FindByID and FindAllByAdvertisersID pass them to the cache and query
            /// methods.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");
            public static readonly Field ADTargetID = FindByName("ADTargetID");
            public static readonly Field CenterLocation = FindByName("CenterLocation");
            public static readonly Field CenterLocationLongitude = FindByName("CenterLocationLongitude");
            public static readonly Field CenterLocationDimensions = FindByName("CenterLocationDimensions");
            public static readonly Field Distance = FindByName("Distance");
            public static readonly Field ProvinceName = FindByName("ProvinceName");
            public static readonly Field CityName = FindByName("CityName");

            /// <summary>
            /// The names must match the BindColumn names exactly, since the lookup goes through
            /// Meta.Table.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
