/*
 * Maps one row of the SQL Server table "ADCreativeTypeDetail" to an XCode entity that holds the
 * format-specific details of an ad creative: image size, image, icon and background URLs, titles
 * and an HTML5 payload, keyed to a creative and an advertiser. Typed property setters pass each
 * change through OnPropertyChanging/OnPropertyChanged, while the string indexer reads and writes
 * the same backing fields directly. The static finders choose between a database query and the
 * in-memory entity cache based on the row count, and use column metadata from the nested _ class.
 * Two navigation properties load the related ADCreative and Advertisers rows lazily, at most once
 * per instance.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告创意
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("广告创意")]
    [BindIndex("IX_ADCreativeTypeDetail_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("PK_ADCREATIVETYPEDETAIL", true, "ID")]
    [BindIndex("IX_ADCreativeTypeDetail_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADCreativeTypeDetail", Description = "广告创意", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADCreativeTypeDetail : BaseDalnoriaEntity<ADCreativeTypeDetail>, IADCreativeTypeDetail
    {
        #region 对象操作

        /// <summary>
        /// Holds the lazily loaded creative; marked NonSerialized so binary serialization of the
        /// entity does not carry the related object along.
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;

        /// <summary>
        /// 当前创意信息
        /// </summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // Loads only when nothing is cached, the foreign key is positive and no earlier
                // attempt is recorded in Dirtys; with ADCreativeID 0 the getter returns null
                // without querying.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    // The marker is set whether or not FindByID found a row, so a key with no
                    // matching creative returns null on later reads instead of querying again.
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // Assigning here replaces only the cached object; ADCreativeID and the Dirtys marker
            // stay as they were.
            set { _ADCreative = value; }
        }
        /// <summary>
        /// Holds the lazily loaded advertiser, excluded from binary serialization like _ADCreative.
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;

        /// <summary>
        /// 当前广告主信息
        /// </summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Same guard as the creative getter: a positive AdvertisersID, an empty cache and
                // no "Advertisers" marker are all required before a lookup.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    // Recorded even when the lookup yields null, so a missing advertiser is looked
                    // up only once per instance.
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            set { _Advertisers = value; }
        }
        #endregion
        #region 扩展属性
        #endregion
        #region 扩展查询
        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADCreativeTypeDetail FindByID(Int64 id)
        {
            // Above 5000 rows the lookup goes to the database; at or below it the whole table is
            // served from the entity cache, e.g. 6000 rows gives a query and 300 rows gives a
            // cache search.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// 根据广告创意ID查找
        /// </summary>
        /// <param name="adcreativeid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADCreativeTypeDetail> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Same 5000-row split as FindByID, but every row whose ADCreativeID matches is
            // returned as a list rather than only the first.
            if (Meta.Count > 5000) return FindAll(_.ADCreativeID, adcreativeid);

            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>
        /// 根据广告主ID查找
        /// </summary>
        /// <param name="advertisersid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADCreativeTypeDetail> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Lists all rows for one advertiser, using the database above 5000 rows and the entity
            // cache otherwise.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        /// <summary>
        /// Builds a WHERE clause from a search key: a null or empty key leaves the expression with
        /// no conditions, otherwise SearchWhereByKeys adds conditions to its builder.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is returned where a String is declared, so it goes through the
            // expression's conversion to its SQL text.
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Each backing field is read and written by both its typed property and the string indexer
        /// below.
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
            // OnPropertyChanging decides whether the change goes ahead; only when it returns true
            // is the field assigned and OnPropertyChanged raised, and the same pattern guards
            // every mapped property.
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
        /// Foreign key to ADCreative; the ADCreative navigation property and FindAllByADCreativeID
        /// both read it.
        /// </summary>
        private Int64 _ADCreativeID;
        /// <summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        /// <summary>
        /// Codes 1 to 4 select the creative form as listed in the summary; the setter accepts any
        /// Int32 without checking that range.
        /// </summary>
        private Int32 _CreativeType;
        /// <summary>创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）</summary>
        [DisplayName("创意形式类型1：图片2：图文3：HTML54：GIF动画")]
        [Description("创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "CreativeType", "创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）", null, "int", 10, 0, false)]
        public virtual Int32 CreativeType
        {
            get { return _CreativeType; }
            set { if (OnPropertyChanging("CreativeType", value)) { _CreativeType = value; OnPropertyChanged("CreativeType"); } }
        }

        /// <summary>
        /// The column is declared nullable, but the property is a plain Int32, so it cannot
        /// represent a missing width apart from whatever value the mapping assigns.
        /// </summary>
        private Int32 _ImageWidth;
        /// <summary>图片宽</summary>
        [DisplayName("图片宽")]
        [Description("图片宽")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(5, "ImageWidth", "图片宽", null, "int", 10, 0, false)]
        public virtual Int32 ImageWidth
        {
            get { return _ImageWidth; }
            set { if (OnPropertyChanging("ImageWidth", value)) { _ImageWidth = value; OnPropertyChanged("ImageWidth"); } }
        }

        private Int32 _ImageHeight;
        /// <summary>图片高</summary>
        [DisplayName("图片高")]
        [Description("图片高")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(6, "ImageHeight", "图片高", null, "int", 10, 0, false)]
        public virtual Int32 ImageHeight
        {
            get { return _ImageHeight; }
            set { if (OnPropertyChanging("ImageHeight", value)) { _ImageHeight = value; OnPropertyChanged("ImageHeight"); } }
        }

        /// <summary>
        /// ImageUrl, IconUrl and BgImageUrl are capped at 300 characters by their nvarchar(300)
        /// columns.
        /// </summary>
        private String _ImageUrl;
        /// <summary>图片地址Url</summary>
        [DisplayName("图片地址Url")]
        [Description("图片地址Url")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(7, "ImageUrl", "图片地址Url", null, "nvarchar(300)", 0, 0, true)]
        public virtual String ImageUrl
        {
            get { return _ImageUrl; }
            set { if (OnPropertyChanging("ImageUrl", value)) { _ImageUrl = value; OnPropertyChanged("ImageUrl"); } }
        }

        private String _ADTitle;
        /// <summary>广告标题</summary>
        [DisplayName("广告标题")]
        [Description("广告标题")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(8, "ADTitle", "广告标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADTitle
        {
            get { return _ADTitle; }
            set { if (OnPropertyChanging("ADTitle", value)) { _ADTitle = value; OnPropertyChanged("ADTitle"); } }
        }

        private String _ADSubtitle;
        /// <summary>广告副标题</summary>
        [DisplayName("广告副标题")]
        [Description("广告副标题")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(9, "ADSubtitle", "广告副标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADSubtitle
        {
            get { return _ADSubtitle; }
            set { if (OnPropertyChanging("ADSubtitle", value)) { _ADSubtitle = value; OnPropertyChanged("ADSubtitle"); } }
        }

        private String _IconUrl;
        /// <summary>图标地址（图文）</summary>
        [DisplayName("图标地址图文")]
        [Description("图标地址（图文）")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(10, "IconUrl", "图标地址（图文）", null, "nvarchar(300)", 0, 0, true)]
        public virtual String IconUrl
        {
            get { return _IconUrl; }
            set { if (OnPropertyChanging("IconUrl", value)) { _IconUrl = value; OnPropertyChanged("IconUrl"); } }
        }

        /// <summary>
        /// Unlike the 300-character URL columns, this maps to ntext with a declared length of
        /// 1073741823, so it can hold a long value.
        /// </summary>
        private String _HTML5Url;
        /// <summary>HTML5地址</summary>
        [DisplayName("HTML5地址")]
        [Description("HTML5地址")]
        [DataObjectField(false, false, true, 1073741823)]
        [BindColumn(11, "HTML5Url", "HTML5地址", null, "ntext", 0, 0, true)]
        public virtual String HTML5Url
        {
            get { return _HTML5Url; }
            set { if (OnPropertyChanging("HTML5Url", value)) { _HTML5Url = value; OnPropertyChanged("HTML5Url"); } }
        }

        private String _BgImageUrl;
        /// <summary>背景图片地址Url</summary>
        [DisplayName("背景图片地址Url")]
        [Description("背景图片地址Url")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(12, "BgImageUrl", "背景图片地址Url", null, "nvarchar(300)", 0, 0, true)]
        public virtual String BgImageUrl
        {
            get { return _BgImageUrl; }
            set { if (OnPropertyChanging("BgImageUrl", value)) { _BgImageUrl = value; OnPropertyChanged("BgImageUrl"); } }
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
                // Known column names return the backing field without going through the property
                // getter; any other name is handed to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "CreativeType": return _CreativeType;
                    case "ImageWidth": return _ImageWidth;
                    case "ImageHeight": return _ImageHeight;
                    case "ImageUrl": return _ImageUrl;
                    case "ADTitle": return _ADTitle;
                    case "ADSubtitle": return _ADSubtitle;
                    case "IconUrl": return _IconUrl;
                    case "HTML5Url": return _HTML5Url;
                    case "BgImageUrl": return _BgImageUrl;
                    default: return base[name];
                }
            }
            set
            {
                // Writes bypass OnPropertyChanging and OnPropertyChanged, so no change is vetoed
                // or reported; values are converted first, e.g. "640" stored under "ImageWidth"
                // becomes 640, a null becomes 0 for numeric columns, and a non-numeric string
                // throws FormatException.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "CreativeType": _CreativeType = Convert.ToInt32(value); break;
                    case "ImageWidth": _ImageWidth = Convert.ToInt32(value); break;
                    case "ImageHeight": _ImageHeight = Convert.ToInt32(value); break;
                    case "ImageUrl": _ImageUrl = Convert.ToString(value); break;
                    case "ADTitle": _ADTitle = Convert.ToString(value); break;
                    case "ADSubtitle": _ADSubtitle = Convert.ToString(value); break;
                    case "IconUrl": _IconUrl = Convert.ToString(value); break;
                    case "HTML5Url": _HTML5Url = Convert.ToString(value); break;
                    case "BgImageUrl": _BgImageUrl = Convert.ToString(value); break;
                    // Names outside this table's columns are stored by the base entity's indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得广告创意字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>
            /// Resolves column metadata from Meta.Table by name; the static fields below are filled
            /// when _ is first used, so each name passed here must match a BindColumn name above.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            /// <summary>创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）</summary>
            public static readonly Field CreativeType = FindByName("CreativeType");

            /// <summary>图片宽</summary>
            public static readonly Field ImageWidth = FindByName("ImageWidth");

            /// <summary>图片高</summary>
            public static readonly Field ImageHeight = FindByName("ImageHeight");

            /// <summary>图片地址Url</summary>
            public static readonly Field ImageUrl = FindByName("ImageUrl");

            /// <summary>广告标题</summary>
            public static readonly Field ADTitle = FindByName("ADTitle");

            /// <summary>广告副标题</summary>
            public static readonly Field ADSubtitle = FindByName("ADSubtitle");

            /// <summary>图标地址（图文）</summary>
            public static readonly Field IconUrl = FindByName("IconUrl");

            /// <summary>HTML5地址</summary>
            public static readonly Field HTML5Url = FindByName("HTML5Url");

            /// <summary>背景图片地址Url</summary>
            public static readonly Field BgImageUrl = FindByName("BgImageUrl");
        }
        #endregion
    }
}
