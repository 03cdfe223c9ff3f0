/*
 * Maps the AssOrderCreativeSchema table. Each row ties an advertiser, an ad order and a creative
 * to a creative type, a click effect, an optional interaction point and a schema code. Three
 * navigation properties load the related ADCreative, ADOrder and Advertisers records on first
 * read, and each records the attempt in Dirtys so a missing record is not looked up again. Lookups
 * by ID, or by any of the three foreign keys, search the cached entity list while the table has
 * fewer than 1000 rows and query the database from 1000 rows on. The nested _ class supplies the
 * field metadata those lookups use.
 */
using System;
using System.Linq;
using System.Web;
using NewLife.Log;
using XCode;
using XCode.Configuration;
using System.Web.Script.Serialization;
using XCode.Cache;
using System.ComponentModel;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;


namespace Garvolor.Dalnoria.Entities
{
    /// <summary>订单创意Schema</summary>
    [Serializable]
    [DataObject]
    [Description("订单创意Schema")]
    [BindIndex("IX_AssOrderCreativeSchema_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_AssOrderCreativeSchema_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AssOrderCreativeSchema_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("PK_ASSORDERCREATIVESCHEMA", true, "ID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("AssOrderCreativeSchema", Description = "订单创意Schema", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AssOrderCreativeSchema : BaseDalnoriaEntity<AssOrderCreativeSchema>, IAssOrderCreativeSchema
    {
        #region 对象操作

        /// <summary>
        /// Validation hook that adds no checks of its own. It passes the isNew flag unchanged to
        /// the base entity's validation.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            /* 检查数据格式是否正确 */
            base.Valid(isNew);
        }

        #region 扩展属性

        /// <summary>创意</summary>
        [NonSerialized]
        private ADCreative _ADCreative;

        /// <summary>创意</summary>
        [System.Xml.Serialization.XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // Looks up the creative only for a positive ADCreativeID and only once. The
                // "ADCreative" key in Dirtys marks that the lookup happened, so a creative that
                // was not found is not searched for on every read.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // Replaces only the cached creative. ADCreativeID and the Dirtys marker are left
            // unchanged, so the object and the ID can disagree until both are set.
            set { _ADCreative = value; }
        }
        /// <summary>广告订单</summary>
        [NonSerialized]
        private ADOrder _ADOrder;

        /// <summary>广告订单</summary>
        [System.Xml.Serialization.XmlIgnore]
        public ADOrder ADOrder
        {
            get
            {
                // Same one-time lazy lookup as ADCreative, keyed on ADOrderID and marked under
                // "ADOrder".
                if (_ADOrder == null && ADOrderID > 0 && !Dirtys.ContainsKey("ADOrder"))
                {
                    _ADOrder = ADOrder.FindByID(ADOrderID);
                    Dirtys["ADOrder"] = true;
                }
                return _ADOrder;
            }
            // Like the other setters, this does not update ADOrderID.
            set { _ADOrder = value; }
        }
        /// <summary>广告主</summary>
        [NonSerialized]
        private Advertisers _Advertisers;

        /// <summary>广告主</summary>
        [System.Xml.Serialization.XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Same one-time lazy lookup, keyed on AdvertisersID and marked under
                // "Advertisers". A non-positive ID never triggers a lookup.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            set { _Advertisers = value; }
        }
        #endregion

        #region 扩展查询

        /// <summary>根据ID查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AssOrderCreativeSchema FindByID(Int64 id)
        {
            // The cutoff here is 1000 rows, and at exactly 1000 the database is queried. Below it,
            // the whole cached entity list is searched in memory.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据创意ID查找</summary>
        /// <param name="adcreativeid">创意</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssOrderCreativeSchema> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Same 1000-row switch as FindByID. Returns every schema row that references the given
            // creative.
            if (Meta.Count >= 1000)
                return FindAll(_.ADCreativeID, adcreativeid);
            else
                return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告订单ID查找</summary>
        /// <param name="adorderid">广告订单</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssOrderCreativeSchema> FindAllByADOrderID(Int64 adorderid)
        {
            // Same 1000-row switch. Returns every schema row belonging to the given ad order.
            if (Meta.Count >= 1000)
                return FindAll(_.ADOrderID, adorderid);
            else
                return Meta.Cache.Entities.FindAll(_.ADOrderID, adorderid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssOrderCreativeSchema> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Same 1000-row switch. Returns every schema row for the given advertiser.
            if (Meta.Count >= 1000)
                return FindAll(_.AdvertisersID, advertisersid);
            else
                return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion

        #region 高级查询

        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            // Starts from an empty WhereExpression. For a non-empty key, SearchWhereByKeys appends
            // its conditions to the expression's builder, and the expression becomes a String on
            // return. A null or empty key yields no conditions.
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #endregion

        #region 属性

        /// <summary>
        /// Primary key, generated by the database as an identity column.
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
            // Stores the value only when OnPropertyChanging allows it, then raises
            // OnPropertyChanged. The other mapped properties repeat this pattern.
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

        private Int64 _ADOrderID;
        /// <summary>广告订单ID</summary>
        [DisplayName("广告订单ID")]
        [Description("广告订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADOrderID", "广告订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID
        {
            get { return _ADOrderID; }
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        private Int64 _ADCreativeID;
        /// <summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        /// <summary>
        /// Plain ID column with no navigation property, unlike the three foreign keys above.
        /// </summary>
        private Int64 _ADCreativeTypeID;
        /// <summary>创意形式ID</summary>
        [DisplayName("创意形式ID")]
        [Description("创意形式ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "ADCreativeTypeID", "创意形式ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeTypeID
        {
            get { return _ADCreativeTypeID; }
            set { if (OnPropertyChanging("ADCreativeTypeID", value)) { _ADCreativeTypeID = value; OnPropertyChanged("ADCreativeTypeID"); } }
        }

        private Int64 _ADCreativeClickEffectID;
        /// <summary>点击效果ID</summary>
        [DisplayName("点击效果ID")]
        [Description("点击效果ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "ADCreativeClickEffectID", "点击效果ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeClickEffectID
        {
            get { return _ADCreativeClickEffectID; }
            set { if (OnPropertyChanging("ADCreativeClickEffectID", value)) { _ADCreativeClickEffectID = value; OnPropertyChanged("ADCreativeClickEffectID"); } }
        }

        /// <summary>
        /// The only column in this entity marked nullable, limited to 20 characters.
        /// </summary>
        private String _ShowInteractive;
        /// <summary>展示交互点(图文：点击标题、副标题、图标、背景图片)</summary>
        [DisplayName("展示交互点图文：点击标题、副标题、图标、背景图片")]
        [Description("展示交互点(图文：点击标题、副标题、图标、背景图片)")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(7, "ShowInteractive", "展示交互点(图文：点击标题、副标题、图标、背景图片)", null, "nvarchar(20)", 0, 0, true)]
        public virtual String ShowInteractive
        {
            get { return _ShowInteractive; }
            set { if (OnPropertyChanging("ShowInteractive", value)) { _ShowInteractive = value; OnPropertyChanged("ShowInteractive"); } }
        }

        /// <summary>
        /// Required column, limited to 50 characters.
        /// </summary>
        private String _SchemaCode;
        /// <summary>展示交互点标识</summary>
        [DisplayName("展示交互点标识")]
        [Description("展示交互点标识")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(8, "SchemaCode", "展示交互点标识", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SchemaCode
        {
            get { return _SchemaCode; }
            set { if (OnPropertyChanging("SchemaCode", value)) { _SchemaCode = value; OnPropertyChanged("SchemaCode"); } }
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
                // Returns the backing field for each of the eight column names and defers any
                // other name to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "ADCreativeTypeID": return _ADCreativeTypeID;
                    case "ADCreativeClickEffectID": return _ADCreativeClickEffectID;
                    case "ShowInteractive": return _ShowInteractive;
                    case "SchemaCode": return _SchemaCode;
                    default: return base[name];
                }
            }
            set
            {
                // Assigns the backing fields through Convert without raising the property-change
                // calls. A null value becomes 0 for the Int64 columns.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "ADCreativeTypeID": _ADCreativeTypeID = Convert.ToInt64(value); break;
                    case "ADCreativeClickEffectID": _ADCreativeClickEffectID = Convert.ToInt64(value); break;
                    case "ShowInteractive": _ShowInteractive = Convert.ToString(value); break;
                    case "SchemaCode": _SchemaCode = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得订单创意Schema字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            /// <summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            /// <summary>创意形式ID</summary>
            public static readonly Field ADCreativeTypeID = FindByName("ADCreativeTypeID");

            /// <summary>点击效果ID</summary>
            public static readonly Field ADCreativeClickEffectID = FindByName("ADCreativeClickEffectID");

            /// <summary>展示交互点(图文：点击标题、副标题、图标、背景图片)</summary>
            public static readonly Field ShowInteractive = FindByName("ShowInteractive");

            /// <summary>展示交互点标识</summary>
            public static readonly Field SchemaCode = FindByName("SchemaCode");

            /// <summary>
            /// Resolves each field above from the table metadata when _ is first initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
