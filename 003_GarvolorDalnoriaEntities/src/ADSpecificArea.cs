/*
 * Maps rows of the ADSpecificArea table, on the MASPBiz SQL Server connection, each linking an
 * advertiser and an ad target to a province, a city and a pair of coordinate strings. Property
 * setters gate changes through OnPropertyChanging, while the indexer accesses the same fields by
 * name without notifications. The Advertisers property loads the related Advertisers row on first
 * read and records that attempt in Dirtys. FindByID and FindAllByAdvertisersID each choose between
 * a database query and the entity cache depending on the table's row count.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.Log;
using Garvolor.Dalnoria.Entities;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告目标—投放地区特定地理位置关系表</summary>
    [Serializable]
    [DataObject]
    [Description("广告目标—投放地区特定地理位置关系表")]
    [BindIndex("PK_ADSPECIFICAREA", true, "ID")]
    [BindIndex("IX_ADSpecificArea_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADSpecificArea", Description = "广告目标—投放地区特定地理位置关系表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADSpecificArea : BaseDalnoriaEntity<ADSpecificArea> , IADSpecificArea
    {
        #region 属性
        /// <summary>
        /// Identity primary key; the setter uses the same OnPropertyChanging gate as every other
        /// property here.
        /// </summary>
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }

        /// <summary>
        /// Backed by a non-unique index and a BindRelation to Advertisers.ID; both the Advertisers
        /// property and FindAllByAdvertisersID read it.
        /// </summary>
        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID { get { return _AdvertisersID; } set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } } }

        /// <summary>
        /// Unlike AdvertisersID, this ID has no index or relation declared on this class.
        /// </summary>
        private Int64 _ADTargetID;
        /// <summary>广告目标ID</summary>
        [DisplayName("广告目标ID")]
        [Description("广告目标ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADTargetID", "广告目标ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADTargetID { get { return _ADTargetID; } set { if (OnPropertyChanging("ADTargetID", value)) { _ADTargetID = value; OnPropertyChanged("ADTargetID"); } } }

        /// <summary>
        /// DataObjectField reports ProvinceID and CityID as nullable, but the Int64 type cannot
        /// hold null, so an unset value reads as 0.
        /// </summary>
        private Int64 _ProvinceID;
        /// <summary>省份ID</summary>
        [DisplayName("省份ID")]
        [Description("省份ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(4, "ProvinceID", "省份ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ProvinceID { get { return _ProvinceID; } set { if (OnPropertyChanging("ProvinceID", value)) { _ProvinceID = value; OnPropertyChanged("ProvinceID"); } } }

        private Int64 _CityID;
        /// <summary>城市ID</summary>
        [DisplayName("城市ID")]
        [Description("城市ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(5, "CityID", "城市ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CityID { get { return _CityID; } set { if (OnPropertyChanging("CityID", value)) { _CityID = value; OnPropertyChanged("CityID"); } } }

        /// <summary>
        /// Province and city names are stored alongside their IDs as given, with no lookup keeping
        /// the two in step.
        /// </summary>
        private String _ProvinceName;
        /// <summary>省份名称</summary>
        [DisplayName("省份名称")]
        [Description("省份名称")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(6, "ProvinceName", "省份名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ProvinceName { get { return _ProvinceName; } set { if (OnPropertyChanging("ProvinceName", value)) { _ProvinceName = value; OnPropertyChanged("ProvinceName"); } } }

        private String _CityName;
        /// <summary>城市名称</summary>
        [DisplayName("城市名称")]
        [Description("城市名称")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "CityName", "城市名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CityName { get { return _CityName; } set { if (OnPropertyChanging("CityName", value)) { _CityName = value; OnPropertyChanged("CityName"); } } }

        /// <summary>
        /// Coordinates are kept as text; nothing here parses them or checks their range.
        /// </summary>
        private String _Longitude;
        /// <summary>经度</summary>
        [DisplayName("经度")]
        [Description("经度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(8, "Longitude", "经度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Longitude { get { return _Longitude; } set { if (OnPropertyChanging("Longitude", value)) { _Longitude = value; OnPropertyChanged("Longitude"); } } }

        private String _Dimensions;
        /// <summary>维度</summary>
        [DisplayName("维度")]
        [Description("维度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(9, "Dimensions", "维度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Dimensions { get { return _Dimensions; } set { if (OnPropertyChanging("Dimensions", value)) { _Dimensions = value; OnPropertyChanged("Dimensions"); } } }
        #endregion
        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损失
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Known names return the boxed backing field without calling the property getter.
            get
            {
                switch (name)
                {
                    case "ID" : return _ID;
                    case "AdvertisersID" : return _AdvertisersID;
                    case "ADTargetID" : return _ADTargetID;
                    case "ProvinceID" : return _ProvinceID;
                    case "CityID" : return _CityID;
                    case "ProvinceName" : return _ProvinceName;
                    case "CityName" : return _CityName;
                    case "Longitude" : return _Longitude;
                    case "Dimensions" : return _Dimensions;
                    // Unlisted names, including the navigation name "Advertisers", fall through to
                    // the base indexer.
                    default: return base[name];
                }
            }
            // Assignments write the backing fields directly, bypassing OnPropertyChanging and
            // OnPropertyChanged.
            set
            {
                switch (name)
                {
                    // Convert.ToInt64 maps null to 0 and throws FormatException for non-numeric
                    // strings.
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID" : _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADTargetID" : _ADTargetID = Convert.ToInt64(value); break;
                    case "ProvinceID" : _ProvinceID = Convert.ToInt64(value); break;
                    case "CityID" : _CityID = Convert.ToInt64(value); break;
                    case "ProvinceName" : _ProvinceName = Convert.ToString(value); break;
                    case "CityName" : _CityName = Convert.ToString(value); break;
                    case "Longitude" : _Longitude = Convert.ToString(value); break;
                    case "Dimensions" : _Dimensions = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告目标—投放地区特定地理位置关系表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Field handles resolved once on first use of _, looked up by property name.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");
            public static readonly Field ADTargetID = FindByName("ADTargetID");
            public static readonly Field ProvinceID = FindByName("ProvinceID");
            public static readonly Field CityID = FindByName("CityID");
            public static readonly Field ProvinceName = FindByName("ProvinceName");
            public static readonly Field CityName = FindByName("CityName");
            public static readonly Field Longitude = FindByName("Longitude");
            public static readonly Field Dimensions = FindByName("Dimensions");

            /// <summary>
            /// Single lookup path for every handle above, reading the table metadata.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 关联属性
        /// <summary>
        /// NonSerialized and XmlIgnore keep the loaded advertiser out of binary and XML
        /// serialization, so a deserialized entity starts with this field null.
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主ID</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Loads only when nothing is cached, the ID is positive and no earlier attempt is
                // recorded; with AdvertisersID 0 the getter returns null without a query.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    // The flag is set even when FindByID returns null, so a missing advertiser is
                    // not queried again on every read.
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // The setter replaces the cached object only; it changes neither AdvertisersID nor the
            // Dirtys flag, so the two can disagree.
            set { _Advertisers = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据主键ID(自增列)查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADSpecificArea FindByID(Int64 id)
        {
            // With more than 5000 rows the ID lookup queries the database; at or below 5000 the
            // next line searches the cached list instead.
            if (Meta.Count > 5000) return Find(_.ID, id);
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADSpecificArea> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Same row-count threshold as FindByID; for example, at 5001 rows FindAll queries the
            // database, and at 5000 the cache is filtered in memory.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();

            // An empty or null key leaves the expression without any condition.
            if (!String.IsNullOrEmpty(key))
            {
                // SearchWhereByKeys系列方法用于构建针对字符串字段的模糊搜索，当然可以自定义
                SearchWhereByKeys(exp.Builder, key);
            }

            // Returns the built expression as the method's String result.
            return exp;
        }
        #endregion
    }
}
