/*
 * Maps one row of the ADOrderDelineationArea table onto an XCode entity. Each row ties an
 * advertiser and an ad order goal to a geographic targeting area, given by a center location, its
 * coordinates as text, a distance, and province and city names. Column properties raise change
 * notifications through OnPropertyChanging and OnPropertyChanged, while the string indexer reads
 * and writes the same backing fields by column name without them. The ADOrderGoals and Advertisers
 * properties lazily load the related rows by foreign key and remember that they tried. The static
 * finders use the Field handles in the nested class _ and choose between a database query and the
 * entity cache by table row count.
 */
using System;
using System.Data;
using System.Web;
using System.Xml.Serialization;
using System.ComponentModel;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Dalnoria.ASS.Common;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>订单—广告目标—投放地区圈定地理位置关系表</summary>
    [Serializable]
    [DataObject]
    [Description("订单—广告目标—投放地区圈定地理位置关系表")]
    [BindIndex("PK_ADORDERDELINEATIONAREA", true, "ID")]
    [BindIndex("IX_ADOrderDelineationArea_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("IX_ADOrderDelineationArea_ADOrderGoalsID", false, "ADOrderGoalsID")]
    [BindRelation("ADOrderGoalsID", false, "ADOrderGoals", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADOrderDelineationArea", Description = "订单—广告目标—投放地区圈定地理位置关系表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADOrderDelineationArea : BaseDalnoriaEntity<ADOrderDelineationArea>, IADOrderDelineationArea
    {
        #region 属性
        /// <summary>
        /// Cached related goal row. It is marked NonSerialized, and XmlIgnore is set on its
        /// property, so it is left out of both binary and XML serialization, and a deserialized
        /// copy holds null here.
        /// </summary>
        [NonSerialized]
        private ADOrderGoals _ADOrderGoals;
        [XmlIgnore]
        public ADOrderGoals ADOrderGoals
        {
            get
            {
                // Loads the goal at most once, and only when nothing is cached, the foreign key is
                // positive and the Dirtys entry is absent. The entry is set after the lookup even
                // when FindByID finds nothing, so an ID with no matching row (say 42 after that
                // goal row is gone) is not queried again on later reads. An ID of 0 or below never
                // triggers a query.
                if (_ADOrderGoals == null && ADOrderGoalsID > 0 && !Dirtys.ContainsKey("ADOrderGoals")) { _ADOrderGoals = ADOrderGoals.FindByID(ADOrderGoalsID); Dirtys["ADOrderGoals"] = true; }
                return _ADOrderGoals;
            }
            // Assigning replaces only the cached object; ADOrderGoalsID is not changed, so the two
            // stay independent until the key is set as well.
            set { _ADOrderGoals = value; }
        }

        [NonSerialized]
        private Advertisers _Advertisers;
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Same once-only loading as the goal property, keyed on AdvertisersID and its own
                // Dirtys entry, so each related object is tracked separately.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers")) { _Advertisers = Advertisers.FindByID(AdvertisersID); Dirtys["Advertisers"] = true; }
                return _Advertisers;
            }
            // Setting the object leaves AdvertisersID untouched.
            set { _Advertisers = value; }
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
            // OnPropertyChanging can veto the change. When it returns false, the field keeps its
            // old value and OnPropertyChanged is not raised. Every column setter in this class
            // follows the same pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Foreign key read by the Advertisers loader and by FindAllByAdvertisersID. Changing it
        /// does not clear an advertiser already cached in _Advertisers.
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
        /// Unlike the two other keys, OrderID has no index, relation or dedicated finder in this
        /// class.
        /// </summary>
        private Int64 _OrderID;
        /// <summary>订单ID</summary>
        [DisplayName("订单ID")]
        [Description("订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "OrderID", "订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OrderID
        {
            get { return _OrderID; }
            set { if (OnPropertyChanging("OrderID", value)) { _OrderID = value; OnPropertyChanged("OrderID"); } }
        }

        /// <summary>
        /// Foreign key read by the ADOrderGoals loader and by FindAllByADOrderGoalsID. Changing it
        /// does not clear a goal already cached in _ADOrderGoals.
        /// </summary>
        private Int64 _ADOrderGoalsID;
        /// <summary>订单目标ID</summary>
        [DisplayName("订单目标ID")]
        [Description("订单目标ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADOrderGoalsID", "订单目标ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderGoalsID
        {
            get { return _ADOrderGoalsID; }
            set { if (OnPropertyChanging("ADOrderGoalsID", value)) { _ADOrderGoalsID = value; OnPropertyChanged("ADOrderGoalsID"); } }
        }

        private Int64 _OriginalADDelineationAreaID;
        /// <summary>原广告目标圈定地理ID</summary>
        [DisplayName("原广告目标圈定地理ID")]
        [Description("原广告目标圈定地理ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "OriginalADDelineationAreaID", "原广告目标圈定地理ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OriginalADDelineationAreaID
        {
            get { return _OriginalADDelineationAreaID; }
            set { if (OnPropertyChanging("OriginalADDelineationAreaID", value)) { _OriginalADDelineationAreaID = value; OnPropertyChanged("OriginalADDelineationAreaID"); } }
        }

        private String _CenterLocation;
        /// <summary>中心地点</summary>
        [DisplayName("中心地点")]
        [Description("中心地点")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(6, "CenterLocation", "中心地点", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CenterLocation
        {
            get { return _CenterLocation; }
            set { if (OnPropertyChanging("CenterLocation", value)) { _CenterLocation = value; OnPropertyChanged("CenterLocation"); } }
        }

        /// <summary>
        /// Longitude and the companion coordinate are kept as strings of up to 50 characters rather
        /// than numbers, so any arithmetic on them needs parsing first.
        /// </summary>
        private String _CenterLocationLongitude;
        /// <summary>中心地点的经度</summary>
        [DisplayName("中心地点的经度")]
        [Description("中心地点的经度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "CenterLocationLongitude", "中心地点的经度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CenterLocationLongitude
        {
            get { return _CenterLocationLongitude; }
            set { if (OnPropertyChanging("CenterLocationLongitude", value)) { _CenterLocationLongitude = value; OnPropertyChanged("CenterLocationLongitude"); } }
        }

        private String _CenterLocationDimensions;
        /// <summary>中心地点的维度</summary>
        [DisplayName("中心地点的维度")]
        [Description("中心地点的维度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(8, "CenterLocationDimensions", "中心地点的维度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CenterLocationDimensions
        {
            get { return _CenterLocationDimensions; }
            set { if (OnPropertyChanging("CenterLocationDimensions", value)) { _CenterLocationDimensions = value; OnPropertyChanged("CenterLocationDimensions"); } }
        }

        /// <summary>
        /// Distance is a plain Int32, so an unset value reads as 0 rather than null.
        /// </summary>
        private Int32 _Distance;
        /// <summary>距离</summary>
        [DisplayName("距离")]
        [Description("距离")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(9, "Distance", "距离", null, "int", 10, 0, false)]
        public virtual Int32 Distance
        {
            get { return _Distance; }
            set { if (OnPropertyChanging("Distance", value)) { _Distance = value; OnPropertyChanged("Distance"); } }
        }

        private String _ProvinceName;
        /// <summary>省份名称</summary>
        [DisplayName("省份名称")]
        [Description("省份名称")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(10, "ProvinceName", "省份名称", null, "nvarchar(50)", 0, 0, true)]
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
        [BindColumn(11, "CityName", "城市名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CityName
        {
            get { return _CityName; }
            set { if (OnPropertyChanging("CityName", value)) { _CityName = value; OnPropertyChanged("CityName"); } }
        }
        #endregion

        #region 查找
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADOrderDelineationArea FindByID(Int64 id)
        {
            // Above 5000 rows in the table, the lookup goes to the database through Find; at 5000
            // or fewer, it searches the in-memory entity cache instead. For example, a table of
            // 4800 rows is searched in the cache, and one of 6000 rows by query.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据订单目标ID查找</summary>
        /// <param name="adordergoalsid">订单目标ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderDelineationArea> FindAllByADOrderGoalsID(Int64 adordergoalsid)
        {
            // Uses the same 5000-row threshold as FindByID. The column carries a non-unique index,
            // so several rows may share one goal ID, and all matching rows are returned.
            if (Meta.Count > 5000)
                return FindAll(_.ADOrderGoalsID, adordergoalsid);
            else
                return Meta.Cache.Entities.FindAll(_.ADOrderGoalsID, adordergoalsid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderDelineationArea> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Follows the same cache-or-query rule, matching on the indexed advertiser column.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid);
            else
                return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Each listed column name returns its backing field directly, boxed for the numeric
            // ones; any other name falls through to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID" : return _ID;
                    case "AdvertisersID" : return _AdvertisersID;
                    case "OrderID" : return _OrderID;
                    case "ADOrderGoalsID" : return _ADOrderGoalsID;
                    case "OriginalADDelineationAreaID" : return _OriginalADDelineationAreaID;
                    case "CenterLocation" : return _CenterLocation;
                    case "CenterLocationLongitude" : return _CenterLocationLongitude;
                    case "CenterLocationDimensions" : return _CenterLocationDimensions;
                    case "Distance" : return _Distance;
                    case "ProvinceName" : return _ProvinceName;
                    case "CityName" : return _CityName;
                    default: return base[name];
                }
            }
            // Writes go straight to the fields, bypassing OnPropertyChanging and
            // OnPropertyChanged, so no veto applies and no change is reported. Values pass through
            // Convert: null becomes 0 for the integer columns, and a string such as "abc" throws
            // FormatException.
            set
            {
                switch (name)
                {
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID" : _AdvertisersID = Convert.ToInt64(value); break;
                    case "OrderID" : _OrderID = Convert.ToInt64(value); break;
                    case "ADOrderGoalsID" : _ADOrderGoalsID = Convert.ToInt64(value); break;
                    case "OriginalADDelineationAreaID" : _OriginalADDelineationAreaID = Convert.ToInt64(value); break;
                    case "CenterLocation" : _CenterLocation = Convert.ToString(value); break;
                    case "CenterLocationLongitude" : _CenterLocationLongitude = Convert.ToString(value); break;
                    case "CenterLocationDimensions" : _CenterLocationDimensions = Convert.ToString(value); break;
                    // Convert.ToInt32 throws OverflowException for values outside the Int32 range,
                    // such as 3000000000, even though the Int64 columns above would accept them.
                    case "Distance" : _Distance = Convert.ToInt32(value); break;
                    case "ProvinceName" : _ProvinceName = Convert.ToString(value); break;
                    case "CityName" : _CityName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得订单—广告目标—投放地区圈定地理位置关系表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>订单ID</summary>
            public static readonly Field OrderID = FindByName("OrderID");

            /// <summary>订单目标ID</summary>
            public static readonly Field ADOrderGoalsID = FindByName("ADOrderGoalsID");

            /// <summary>原广告目标圈定地理ID</summary>
            public static readonly Field OriginalADDelineationAreaID = FindByName("OriginalADDelineationAreaID");

            /// <summary>中心地点</summary>
            public static readonly Field CenterLocation = FindByName("CenterLocation");

            /// <summary>中心地点的经度</summary>
            public static readonly Field CenterLocationLongitude = FindByName("CenterLocationLongitude");

            /// <summary>中心地点的维度</summary>
            public static readonly Field CenterLocationDimensions = FindByName("CenterLocationDimensions");

            /// <summary>距离</summary>
            public static readonly Field Distance = FindByName("Distance");

            /// <summary>省份名称</summary>
            public static readonly Field ProvinceName = FindByName("ProvinceName");

            /// <summary>城市名称</summary>
            public static readonly Field CityName = FindByName("CityName");

            /// <summary>
            /// Resolves a column name against the table metadata. The readonly fields above call it
            /// once, when class _ is first used, and the finders pass those Field objects to Find,
            /// FindAll and the cache searches.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
