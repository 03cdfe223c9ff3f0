/*
 * Maps the ADOrderCreative table of the MASPBiz connection onto an entity whose 24 columns are
 * stored in private fields. Each public property runs its setter through OnPropertyChanging and
 * OnPropertyChanged, so the base entity records which columns changed. The string indexer reads
 * and writes the same fields by column name through a switch, without reflection. Unknown names go
 * to the base indexer, and indexer writes skip the change notifications. The nested _ class
 * resolves each column's Field metadata once from Meta.Table, and queries such as FindByID and
 * GetAll use these objects. The class attributes declare the indexes on ID, ADOrderCreativeCode,
 * ADOrderID and AdvertisersID, and the relations to orders, advertisers, detail tables and payment
 * details.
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
    /// <summary>广告订单—广告创意</summary>
    [Serializable]
    [DataObject]
    [Description("广告订单—广告创意")]
    [BindIndex("PK_ADORDERCREATIVE", true, "ID")]
    [BindRelation("ID", true, "ADOrderCreativeTypeDetail", "ADOrderCreativeID")]
    [BindRelation("ID", true, "ADOrderCreativeClickEffectDetail", "ADOrderCreativeID")]
    [BindRelation("ID", true, "ADOrderPaymentDetails", "ADOrderCreativeID")]
    [BindRelation("ADOrderCreativeCode", false, "ADOrderPaymentDetails", "ADOrderCreativeCode")]
    [BindIndex("IX_ADOrderCreative_ADOrderCreativeCode", false, "ADOrderCreativeCode")]
    [BindIndex("IX_ADOrderCreative_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_ADOrderCreative_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADOrderCreative", Description = "广告订单—广告创意", ConnName = "MASPBiz", DbType = DatabaseType.Access)]
    public partial class ADOrderCreative : BaseDalnoriaEntity<ADOrderCreative>
    {
        #region 属性构建
        /// <summary>
        /// Primary key and identity column (bigint). The delete cascade and the detail-list lookups
        /// use it, and a value of 0 or less makes those lookups return nothing.
        /// </summary>
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19), BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }

        /// <summary>
        /// Code column, up to 50 Unicode characters and not nullable. It carries a non-unique index
        /// and a relation to ADOrderPaymentDetails.ADOrderCreativeCode, alongside the ID relation.
        /// </summary>
        private String _ADOrderCreativeCode;
        /// <summary>广告订单创意编码</summary>
        [Description("广告订单创意编码")]
        [DisplayName("广告订单创意编码")]
        [DataObjectField(false, false, false, 50), BindColumn(2, "ADOrderCreativeCode", "广告订单创意编码", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ADOrderCreativeCode { get { return _ADOrderCreativeCode; } set { if (OnPropertyChanging("ADOrderCreativeCode", value)) { _ADOrderCreativeCode = value; OnPropertyChanged("ADOrderCreativeCode"); } } }

        /// <summary>
        /// Advertiser key. It is related to Advertisers.ID, indexed, and filtered by
        /// FindAllByAdvertisersID and GetAll, where 0 means no filter.
        /// </summary>
        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19), BindColumn(3, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID { get { return _AdvertisersID; } set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } } }

        /// <summary>
        /// Order key. It is related to ADOrder.ID, indexed, used with ID to find the AssADBody
        /// format, and filtered by FindAllByADOrderID and GetAll.
        /// </summary>
        private Int64 _ADOrderID;
        /// <summary>广告订单ID</summary>
        [DisplayName("广告订单ID")]
        [Description("广告订单ID")]
        [DataObjectField(false, false, false, 19), BindColumn(4, "ADOrderID", "广告订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID { get { return _ADOrderID; } set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } } }

        /// <summary>
        /// Key of the creative this order creative was taken from; the OriginalADOrder property
        /// loads it only when the value is above 0.
        /// </summary>
        private Int64 _OriginalADCreativeID;
        /// <summary>原广告创意ID</summary>
        [DisplayName("原广告创意ID")]
        [Description("原广告创意ID")]
        [DataObjectField(false, false, false, 19), BindColumn(5, "OriginalADCreativeID", "原广告创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OriginalADCreativeID { get { return _OriginalADCreativeID; } set { if (OnPropertyChanging("OriginalADCreativeID", value)) { _OriginalADCreativeID = value; OnPropertyChanged("OriginalADCreativeID"); } } }

        /// <summary>
        /// Required name, up to 100 Unicode characters.
        /// </summary>
        private String _CreativeName;
        /// <summary>创意名称</summary>
        [DisplayName("创意名称")]
        [Description("创意名称")]
        [DataObjectField(false, false, false, 100), BindColumn(6, "CreativeName", "创意名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CreativeName { get { return _CreativeName; } set { if (OnPropertyChanging("CreativeName", value)) { _CreativeName = value; OnPropertyChanged("CreativeName"); } } }

        /// <summary>
        /// Optional description, up to 300 Unicode characters; the only text column here declared
        /// nullable apart from the creator and modifier names.
        /// </summary>
        private String _CreativeDescription;
        /// <summary>创意描述</summary>
        [Description("创意描述")]
        [DisplayName("创意描述")]
        [DataObjectField(false, false, true, 300), BindColumn(7, "CreativeDescription", "创意描述", null, "nvarchar(300)", 0, 0, true)]
        public virtual String CreativeDescription { get { return _CreativeDescription; } set { if (OnPropertyChanging("CreativeDescription", value)) { _CreativeDescription = value; OnPropertyChanged("CreativeDescription"); } } }

        /// <summary>
        /// Stored as a plain int; the documented values are 1 to 4, but no check in this class
        /// limits the range.
        /// </summary>
        private Int32 _CreativeType;
        /// <summary>创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）</summary>
        [Description("创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）")]
        [DisplayName("创意形式类型1：图片2：图文3：HTML54：GIF动画")]
        [DataObjectField(false, false, false, 10), BindColumn(8, "CreativeType", "创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）", null, "int", 10, 0, false)]
        public virtual Int32 CreativeType { get { return _CreativeType; } set { if (OnPropertyChanging("CreativeType", value)) { _CreativeType = value; OnPropertyChanged("CreativeType"); } } }

        /// <summary>
        /// Click-effect code with documented values 1 to 4, stored without range checks. The
        /// matching detail rows are loaded through ADOrderCreativeClickEffectDetails.
        /// </summary>
        private Int32 _ClickEffectType;
        /// <summary>点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）</summary>
        [Description("点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）")]
        [DisplayName("点击效果类型1：打开网页2：下载应用3：打开全屏图片4：打电话")]
        [DataObjectField(false, false, false, 10), BindColumn(9, "ClickEffectType", "点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）", null, "int", 10, 0, false)]
        public virtual Int32 ClickEffectType { get { return _ClickEffectType; } set { if (OnPropertyChanging("ClickEffectType", value)) { _ClickEffectType = value; OnPropertyChanged("ClickEffectType"); } } }

        /// <summary>
        /// Delivery-mode code: 1 for impressions and 2 for clicks, per the description. This
        /// decides whether Demand counts impressions or clicks.
        /// </summary>
        private Int32 _PutInModelType;
        /// <summary>投放模式类型（1：展示量投放 2：点击量投放）</summary>
        [Description("投放模式类型（1：展示量投放 2：点击量投放）")]
        [DisplayName("投放模式类型1：展示量投放2：点击量投放")]
        [DataObjectField(false, false, false, 10), BindColumn(10, "PutInModelType", "投放模式类型（1：展示量投放 2：点击量投放）", null, "int", 10, 0, false)]
        public virtual Int32 PutInModelType { get { return _PutInModelType; } set { if (OnPropertyChanging("PutInModelType", value)) { _PutInModelType = value; OnPropertyChanged("PutInModelType"); } } }

        /// <summary>
        /// Requested quantity; a nullable bigint column with a database default of 0.
        /// </summary>
        private Int64 _Demand;
        /// <summary>需求量</summary>
        [DisplayName("需求量")]
        [Description("需求量")]
        [DataObjectField(false, false, true, 19), BindColumn(11, "Demand", "需求量", "0", "bigint", 19, 0, false)]
        public virtual Int64 Demand { get { return _Demand; } set { if (OnPropertyChanging("Demand", value)) { _Demand = value; OnPropertyChanged("Demand"); } } }

        /// <summary>
        /// Flag with a default of 0, meaning false. When it is false, DailyBudget is presumably
        /// ignored; that column is nullable while this one is not.
        /// </summary>
        private Boolean _IsDailyBudget;
        /// <summary>是否日预算</summary>
        [DisplayName("是否日预算")]
        [Description("是否日预算")]
        [DataObjectField(false, false, false, 1), BindColumn(12, "IsDailyBudget", "是否日预算", "0", "bit", 0, 0, false)]
        public virtual Boolean IsDailyBudget { get { return _IsDailyBudget; } set { if (OnPropertyChanging("IsDailyBudget", value)) { _IsDailyBudget = value; OnPropertyChanged("IsDailyBudget"); } } }

        /// <summary>
        /// Daily budget as an int; nullable in the table but held in a non-nullable Int32 field.
        /// </summary>
        private Int32 _DailyBudget;
        /// <summary>日预算</summary>
        [DisplayName("日预算")]
        [Description("日预算")]
        [DataObjectField(false, false, true, 10), BindColumn(13, "DailyBudget", "日预算", null, "int", 10, 0, false)]
        public virtual Int32 DailyBudget { get { return _DailyBudget; } set { if (OnPropertyChanging("DailyBudget", value)) { _DailyBudget = value; OnPropertyChanged("DailyBudget"); } } }

        /// <summary>
        /// Pacing code: 1 for even delivery and 2 for as-fast-as-possible, per the description.
        /// </summary>
        private Int32 _PutInRuleType;
        /// <summary>投放规则类型（1：均衡投放 2：尽快投放）</summary>
        [Description("投放规则类型（1：均衡投放 2：尽快投放）")]
        [DisplayName("投放规则类型1：均衡投放2：尽快投放")]
        [DataObjectField(false, false, false, 10), BindColumn(14, "PutInRuleType", "投放规则类型（1：均衡投放 2：尽快投放）", null, "int", 10, 0, false)]
        public virtual Int32 PutInRuleType { get { return _PutInRuleType; } set { if (OnPropertyChanging("PutInRuleType", value)) { _PutInRuleType = value; OnPropertyChanged("PutInRuleType"); } } }

        /// <summary>
        /// Decimal(18,4) with a default of 0, so a unit price such as 0.0125 keeps all four decimal
        /// places.
        /// </summary>
        private Decimal _StandardPrice;
        /// <summary>标准价格</summary>
        [Description("标准价格")]
        [DisplayName("标准价格")]
        [DataObjectField(false, false, false, 18), BindColumn(15, "StandardPrice", "标准价格", "0", "decimal", 18, 4, false)]
        public virtual Decimal StandardPrice { get { return _StandardPrice; } set { if (OnPropertyChanging("StandardPrice", value)) { _StandardPrice = value; OnPropertyChanged("StandardPrice"); } } }

        /// <summary>
        /// Decimal(18,2), described as unit price times demand. For example, 0.0125 with a Demand
        /// of 10000 gives 125.00; at scale 2, finer fractions of the product cannot be kept.
        /// </summary>
        private Decimal _TotalPrice;
        /// <summary>单价*需求量 </summary>
        [Description("单价*需求量 ")]
        [DisplayName("单价*需求量")]
        [DataObjectField(false, false, false, 18), BindColumn(16, "TotalPrice", "单价*需求量 ", "0", "decimal", 18, 2, false)]
        public virtual Decimal TotalPrice { get { return _TotalPrice; } set { if (OnPropertyChanging("TotalPrice", value)) { _TotalPrice = value; OnPropertyChanged("TotalPrice"); } } }

        /// <summary>
        /// Creation time column, nullable datetime, held in a non-nullable DateTime field.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [Description("创建时间")]
        [DisplayName("创建时间")]
        [DataObjectField(false, false, true, 3), BindColumn(17, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn { get { return _CreatedOn; } set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } } }

        /// <summary>
        /// Creator user ID; nullable bigint.
        /// </summary>
        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, true, 19), BindColumn(18, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy { get { return _CreatedBy; } set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } } }

        /// <summary>
        /// Creator display name, up to 150 Unicode characters.
        /// </summary>
        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, true, 150), BindColumn(19, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName { get { return _CreatedByName; } set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } } }

        /// <summary>
        /// Last modification time; nullable datetime.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, true, 3), BindColumn(20, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn { get { return _ModifiedOn; } set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } } }

        /// <summary>
        /// Last modifier user ID; nullable bigint.
        /// </summary>
        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [Description("修改者ID")]
        [DisplayName("修改者ID")]
        [DataObjectField(false, false, true, 19), BindColumn(21, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy { get { return _ModifiedBy; } set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } } }

        /// <summary>
        /// Last modifier display name, up to 150 Unicode characters.
        /// </summary>
        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [Description("修改者名称")]
        [DisplayName("修改者名称")]
        [DataObjectField(false, false, true, 150), BindColumn(22, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName { get { return _ModifiedByName; } set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } } }

        /// <summary>
        /// Ad slot code with documented values 1 to 3; required int column.
        /// </summary>
        private Int32 _AdSpaceType;
        /// <summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        [DataObjectField(false, false, false, 10), BindColumn(23, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false)]
        public virtual Int32 AdSpaceType { get { return _AdSpaceType; } set { if (OnPropertyChanging("AdSpaceType", value)) { _AdSpaceType = value; OnPropertyChanged("AdSpaceType"); } } }

        /// <summary>
        /// Sales-mode key; required int column, and the last column in binding order (24).
        /// </summary>
        private Int32 _SalesModeID;
        /// <summary>售卖形式ID</summary>
        [DisplayName("售卖形式ID")]
        [Description("售卖形式ID")]
        [DataObjectField(false, false, false, 10), BindColumn(24, "SalesModeID", "售卖形式ID", null, "int", 10, 0, false)]
        public virtual Int32 SalesModeID { get { return _SalesModeID; } set { if (OnPropertyChanging("SalesModeID", value)) { _SalesModeID = value; OnPropertyChanged("SalesModeID"); } } }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads return the backing field directly, boxed, so no getter logic or lazy loading
            // runs.
            get
            {
                // Names are matched case-sensitively against the exact column names; any other
                // casing falls to the base indexer.
                switch (name)
                {
                    // Returns the raw identity value, 0 for an entity that has not been inserted
                    // yet.
                    case "ID" : return _ID;
                    case "ADOrderCreativeCode" : return _ADOrderCreativeCode;
                    case "AdvertisersID" : return _AdvertisersID;
                    case "ADOrderID" : return _ADOrderID;
                    case "OriginalADCreativeID" : return _OriginalADCreativeID;
                    case "CreativeName" : return _CreativeName;
                    case "CreativeDescription" : return _CreativeDescription;
                    case "CreativeType" : return _CreativeType;
                    case "ClickEffectType" : return _ClickEffectType;
                    case "PutInModelType" : return _PutInModelType;
                    case "Demand" : return _Demand;
                    case "IsDailyBudget" : return _IsDailyBudget;
                    case "DailyBudget" : return _DailyBudget;
                    case "PutInRuleType" : return _PutInRuleType;
                    case "StandardPrice" : return _StandardPrice;
                    case "TotalPrice" : return _TotalPrice;
                    case "CreatedOn" : return _CreatedOn;
                    case "CreatedBy" : return _CreatedBy;
                    case "CreatedByName" : return _CreatedByName;
                    case "ModifiedOn" : return _ModifiedOn;
                    case "ModifiedBy" : return _ModifiedBy;
                    case "ModifiedByName" : return _ModifiedByName;
                    case "AdSpaceType" : return _AdSpaceType;
                    case "SalesModeID" : return _SalesModeID;
                    // Names that are not columns of this table, such as extended properties, are
                    // handled by the base indexer.
                    default: return base[name];
                }
            }
            // Writes assign the fields directly and raise no OnPropertyChanging or
            // OnPropertyChanged, unlike the public setters.
            set
            {
                // Each case converts the incoming object with System.Convert, so a null becomes 0,
                // false, DateTime.MinValue or an empty string, while DBNull.Value makes the
                // numeric and date conversions throw.
                switch (name)
                {
                    // Convert.ToInt64 accepts strings such as "42" as well as any numeric type; a
                    // value outside the Int64 range throws OverflowException.
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    // Convert.ToString turns a null into an empty string, so a null written here
                    // is not stored as null.
                    case "ADOrderCreativeCode" : _ADOrderCreativeCode = Convert.ToString(value); break;
                    case "AdvertisersID" : _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID" : _ADOrderID = Convert.ToInt64(value); break;
                    case "OriginalADCreativeID" : _OriginalADCreativeID = Convert.ToInt64(value); break;
                    case "CreativeName" : _CreativeName = Convert.ToString(value); break;
                    case "CreativeDescription" : _CreativeDescription = Convert.ToString(value); break;
                    case "CreativeType" : _CreativeType = Convert.ToInt32(value); break;
                    case "ClickEffectType" : _ClickEffectType = Convert.ToInt32(value); break;
                    case "PutInModelType" : _PutInModelType = Convert.ToInt32(value); break;
                    case "Demand" : _Demand = Convert.ToInt64(value); break;
                    // Convert.ToBoolean accepts numbers, with nonzero meaning true, and the
                    // strings "True" or "False".
                    case "IsDailyBudget" : _IsDailyBudget = Convert.ToBoolean(value); break;
                    case "DailyBudget" : _DailyBudget = Convert.ToInt32(value); break;
                    case "PutInRuleType" : _PutInRuleType = Convert.ToInt32(value); break;
                    // Decimal conversion keeps the incoming precision; the column's scale of 4
                    // applies only when saved.
                    case "StandardPrice" : _StandardPrice = Convert.ToDecimal(value); break;
                    case "TotalPrice" : _TotalPrice = Convert.ToDecimal(value); break;
                    // Convert.ToDateTime parses strings with the current culture, so date text in
                    // another format can throw FormatException.
                    case "CreatedOn" : _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy" : _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName" : _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn" : _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy" : _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName" : _ModifiedByName = Convert.ToString(value); break;
                    case "AdSpaceType" : _AdSpaceType = Convert.ToInt32(value); break;
                    case "SalesModeID" : _SalesModeID = Convert.ToInt32(value); break;
                    // Unrecognized names are passed on to the base indexer unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告订单—广告创意字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves each Field from the table metadata built from the BindColumn attributes.
            /// Every string below must match a bound column name exactly, and all of them are
            /// looked up once, when _ is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告订单创意编码</summary>
            public static readonly Field ADOrderCreativeCode = FindByName("ADOrderCreativeCode");

            ///<summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            ///<summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            ///<summary>原广告创意ID</summary>
            public static readonly Field OriginalADCreativeID = FindByName("OriginalADCreativeID");

            ///<summary>创意名称</summary>
            public static readonly Field CreativeName = FindByName("CreativeName");

            ///<summary>创意描述</summary>
            public static readonly Field CreativeDescription = FindByName("CreativeDescription");

            ///<summary>创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）</summary>
            public static readonly Field CreativeType = FindByName("CreativeType");

            ///<summary>点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）</summary>
            public static readonly Field ClickEffectType = FindByName("ClickEffectType");

            ///<summary>投放模式类型（1：展示量投放 2：点击量投放）</summary>
            public static readonly Field PutInModelType = FindByName("PutInModelType");

            ///<summary>需求量</summary>
            public static readonly Field Demand = FindByName("Demand");

            ///<summary>是否日预算</summary>
            public static readonly Field IsDailyBudget = FindByName("IsDailyBudget");

            ///<summary>日预算</summary>
            public static readonly Field DailyBudget = FindByName("DailyBudget");

            ///<summary>投放规则类型（1：均衡投放 2：尽快投放）</summary>
            public static readonly Field PutInRuleType = FindByName("PutInRuleType");

            ///<summary>标准价格</summary>
            public static readonly Field StandardPrice = FindByName("StandardPrice");

            ///<summary>单价*需求量 </summary>
            public static readonly Field TotalPrice = FindByName("TotalPrice");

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

            ///<summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
            public static readonly Field AdSpaceType = FindByName("AdSpaceType");

            ///<summary>售卖形式ID</summary>
            public static readonly Field SalesModeID = FindByName("SalesModeID");
        }
        #endregion
    }
}
