/*
 * Maps one row of the AssHourlyDetailDataReport table onto an XCode entity. Each row holds
 * request, show, click and audience counts for one advertiser, ad order and creative on one
 * statistics date and time segment. The typed properties and the string indexer share the same
 * backing fields, and the nested _ class gives the Field objects the lookups use. Three relation
 * properties each load their related entity lazily by its ID. The static FindBy methods choose
 * between a direct database query and the in-memory entity cache depending on the table's row
 * count.
 */
using System;
using XCode;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告主投放统计小时报表实体类
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("广告主投放统计小时报表")]
    [BindTable("AssHourlyDetailDataReport", Description = "广告主投放统计小时报表", ConnName = "MASPBiz", DbType = DatabaseType.Access)]
    [BindIndex("PK_ASSHOURLYDETAILDATAREPORT", true, "ID")]
    [BindIndex("IX_AssHourlyDetailDataReport_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("IX_AssHourlyDetailDataReport_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AssHourlyDetailDataReport_ADCreativeID", false, "ADCreativeID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    public class AssHourlyDetailDataReport : BaseDalnoriaEntity<AssHourlyDetailDataReport>, IAssHourlyDetailDataReport
    {
        #region 属性
        /// <summary>
        /// Auto-increment key. Like every backing field here, the indexer sets it directly without
        /// change notifications.
        /// </summary>
        private Int64 _ID;
        /// <summary>
        /// 主键ID(自增列)
        /// </summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // OnPropertyChanging decides whether the new value is kept; only then is the field
            // written and OnPropertyChanged raised. Every property setter in this class follows
            // this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// AdvertisersID, ADOrderID and ADCreativeID each have their own non-unique index and each
        /// drive a lazy relation property below. A value of 0 or less means the matching relation
        /// property performs no lookup.
        /// </summary>
        private Int64 _AdvertisersID;
        /// <summary>
        /// 广告主ID
        /// </summary>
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
        /// <summary>
        /// 广告订单ID
        /// </summary>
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
        /// <summary>
        /// 创意ID
        /// </summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        private DateTime _StatisticsDate;
        /// <summary>
        /// 统计日期
        /// </summary>
        [DisplayName("统计日期")]
        [Description("统计日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "StatisticsDate", "统计日期", null, "datetime", 3, 0, false)]
        public virtual DateTime StatisticsDate
        {
            get { return _StatisticsDate; }
            set { if (OnPropertyChanging("StatisticsDate", value)) { _StatisticsDate = value; OnPropertyChanged("StatisticsDate"); } }
        }

        /// <summary>
        /// Text of up to 20 characters in a non-nullable varchar column; nothing in this class
        /// parses or checks its format.
        /// </summary>
        private String _TimeSegment;
        /// <summary>
        /// 时段
        /// </summary>
        [DisplayName("时段")]
        [Description("时段")]
        [DataObjectField(false, false, false, 20)]
        [BindColumn(6, "TimeSegment", "时段", null, "varchar(20)", 0, 0, false)]
        public virtual String TimeSegment
        {
            get { return _TimeSegment; }
            set { if (OnPropertyChanging("TimeSegment", value)) { _TimeSegment = value; OnPropertyChanged("TimeSegment"); } }
        }

        /// <summary>
        /// RequestNum, ShowNum and ClickNum carry a column default of "0" in their BindColumn
        /// mappings; the three audience columns have no default.
        /// </summary>
        private Int64 _RequestNum;
        /// <summary>
        /// 请求数
        /// </summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(7, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
        public virtual Int64 RequestNum
        {
            get { return _RequestNum; }
            set { if (OnPropertyChanging("RequestNum", value)) { _RequestNum = value; OnPropertyChanged("RequestNum"); } }
        }

        private Int64 _ShowNum;
        /// <summary>
        /// 展示数
        /// </summary>
        [DisplayName("展示数")]
        [Description("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(8, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ShowNum
        {
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }

        private Int64 _ClickNum;
        /// <summary>
        /// 点击数
        /// </summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        private Int64 _IndependentAudience;
        /// <summary>
        /// 独立受众
        /// </summary>
        [DisplayName("独立受众")]
        [Description("独立受众")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(10, "IndependentAudience", "独立受众", null, "bigint", 19, 0, false)]
        public virtual Int64 IndependentAudience
        {
            get { return _IndependentAudience; }
            set { if (OnPropertyChanging("IndependentAudience", value)) { _IndependentAudience = value; OnPropertyChanged("IndependentAudience"); } }
        }

        private Int64 _NewAudience;
        /// <summary>
        /// 新增受众
        /// </summary>
        [DisplayName("新增受众")]
        [Description("新增受众")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(11, "NewAudience", "新增受众", null, "bigint", 19, 0, false)]
        public virtual Int64 NewAudience
        {
            get { return _NewAudience; }
            set { if (OnPropertyChanging("NewAudience", value)) { _NewAudience = value; OnPropertyChanged("NewAudience"); } }
        }

        private Int64 _CumulativeAudience;
        /// <summary>
        /// 累计受众
        /// </summary>
        [DisplayName("累计受众")]
        [Description("累计受众")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(12, "CumulativeAudience", "累计受众", null, "bigint", 19, 0, false)]
        public virtual Int64 CumulativeAudience
        {
            get { return _CumulativeAudience; }
            set { if (OnPropertyChanging("CumulativeAudience", value)) { _CumulativeAudience = value; OnPropertyChanged("CumulativeAudience"); } }
        }

        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            get
            {
                // Maps each of the twelve column names to its raw backing field; any other name is
                // handed to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "StatisticsDate": return _StatisticsDate;
                    case "TimeSegment": return _TimeSegment;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "IndependentAudience": return _IndependentAudience;
                    case "NewAudience": return _NewAudience;
                    case "CumulativeAudience": return _CumulativeAudience;
                    default: return base[name];
                }
            }
            set
            {
                // Writes here bypass the property setters, so no change notification is raised.
                // Convert turns null into 0, an empty string or DateTime.MinValue, and throws for
                // values it cannot convert.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "StatisticsDate": _StatisticsDate = Convert.ToDateTime(value); break;
                    case "TimeSegment": _TimeSegment = Convert.ToString(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    case "IndependentAudience": _IndependentAudience = Convert.ToInt64(value); break;
                    case "NewAudience": _NewAudience = Convert.ToInt64(value); break;
                    case "CumulativeAudience": _CumulativeAudience = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展属性

        /// <summary>
        /// Left out of binary serialization, and the property is XmlIgnore'd, so a serialized
        /// report carries only ADCreativeID, not the loaded creative.
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        /// <summary>
        /// 创意资源
        /// </summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // Loads the creative once: the Dirtys flag is set whether or not FindByID finds a
                // row, so a creative that does not exist is not searched for again on later reads.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // Assigning replaces the cached creative without changing ADCreativeID or the Dirtys
            // flag.
            set { _ADCreative = value; }
        }

        [NonSerialized]
        private ADOrder _ADOrder;
        /// <summary>
        /// 广告订单
        /// </summary>
        [XmlIgnore]
        public ADOrder ADOrder
        {
            get
            {
                // Same one-time lazy load as ADCreative, tracked under its own Dirtys key, so
                // loading the order neither blocks nor triggers loading the creative or the
                // advertiser.
                if (_ADOrder == null && ADOrderID > 0 && !Dirtys.ContainsKey("ADOrder"))
                {
                    _ADOrder = ADOrder.FindByID(ADOrderID);
                    Dirtys["ADOrder"] = true;
                }
                return _ADOrder;
            }
            set { _ADOrder = value; }
        }

        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>
        /// 广告主信息表
        /// </summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Same lazy pattern for the advertiser. With an AdvertisersID of 0 or less it
                // returns whatever was assigned through the setter, null by default.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            set
            {
                // Setting does not touch the Dirtys flag, so assigning null after a load leaves
                // the property null instead of triggering a fresh lookup. Assigning null before
                // any read still allows one lookup on the next get.
                _Advertisers = value;
            }
        }
        #endregion

        #region 构造
        /// <summary>
        /// 验证并修补数据
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(bool isNew)
        {
            // Adds no checks of its own. Whatever the base class validates runs with isNew passed
            // through unchanged.
            base.Valid(isNew);
        }

        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据主键ID(自增列)查找
        /// </summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AssHourlyDetailDataReport FindByID(Int64 id)
        {
            // The threshold here is 1000 rows and inclusive. A table of exactly 1000 rows is
            // queried in the database, while one of 999 is searched in the entity cache.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// 根据创意ID查找
        /// </summary>
        /// <param name="adcreativeid">创意资源ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssHourlyDetailDataReport> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Same switch as FindByID; below 1000 rows the cached entity list is filtered in
            // memory instead of sending a query.
            if (Meta.Count >= 1000)
                return FindAll(_.ADCreativeID, adcreativeid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>
        /// 根据广告订单ID查找
        /// </summary>
        /// <param name="adorderid">广告订单ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssHourlyDetailDataReport> FindAllByADOrderID(Int64 adorderid)
        {
            // Same 1000-row switch, filtering on the ad order column.
            if (Meta.Count >= 1000)
                return FindAll(_.ADOrderID, adorderid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.ADOrderID, adorderid);
        }

        /// <summary>
        /// 根据广告主ID查找
        /// </summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssHourlyDetailDataReport> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Same 1000-row switch, filtering on the advertiser column.
            if (Meta.Count >= 1000)
                return FindAll(_.AdvertisersID, advertisersid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }

        #endregion

        #region 高级查询
        /// <summary>
        /// 构造关键字查询条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            // A null or empty key leaves the expression without conditions; otherwise
            // SearchWhereByKeys appends keyword conditions to its Builder. Because the method
            // returns String, the WhereExpression is converted to text on return.
            WhereExpression exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 业务
        #endregion

        #region 数据尾巴查询


        #endregion

        #region 字段名
        /// <summary>
        /// 取得广告主投放统计小时报表字段信息的快捷方式
        /// </summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            ///<summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            ///<summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            ///<summary>统计日期</summary>
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");

            ///<summary>时段</summary>
            public static readonly Field TimeSegment = FindByName("TimeSegment");

            ///<summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            ///<summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            ///<summary>点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            ///<summary>独立受众</summary>
            public static readonly Field IndependentAudience = FindByName("IndependentAudience");

            ///<summary>新增受众</summary>
            public static readonly Field NewAudience = FindByName("NewAudience");

            ///<summary>累计受众</summary>
            public static readonly Field CumulativeAudience = FindByName("CumulativeAudience");

            /// <summary>
            /// Each Field above is resolved once, when the nested class is first used, by looking
            /// up its name in the table metadata, so the strings passed here have to match the
            /// BindColumn names to resolve to a column.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
