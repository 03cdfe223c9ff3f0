/*
 * Maps one row of the ADCreativeStatistics table, which holds running request, show and click
 * counts plus the amount spent for one creative of one advertiser. It follows the same pattern as
 * the click-effect detail entity. The ADCreative and Advertisers parents load lazily and are
 * marked in Dirtys, and the finders switch from the entity cache to a database query above 5000
 * rows. Property setters notify through OnPropertyChanging and OnPropertyChanged, the name-based
 * indexer writes fields directly, and the nested _ class holds the column Field objects.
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
    /// <summary>广告主创意统计表</summary>
    [Serializable]
    [DataObject]
    [Description("广告主创意统计表")]
    [BindIndex("PK_ADCREATIVESTATISTICS", true, "ID")]
    [BindIndex("IX_ADCreativeStatistics_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_ADCreativeStatistics_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADCreativeStatistics", Description = "广告主创意统计表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADCreativeStatistics : BaseDalnoriaEntity<ADCreativeStatistics>, IADCreativeStatistics
    {
        #region 对象操作

        #region 扩展出来的父级对象
        /// <summary>广告创意</summary>
        [NonSerialized]
        private ADCreative _ADCreative;

        /// <summary>广告创意</summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // Loads the creative at most once per entity. An ID of zero or less returns null
                // without a lookup, and the "ADCreative" Dirtys key stops retries even when
                // FindByID found nothing.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                // A cached creative is returned without checking that it still matches
                // ADCreativeID.
                return _ADCreative;
            }
            // Setting the field leaves the Dirtys marker as it is, so assigning null after a load
            // makes later reads return null.
            set { _ADCreative = value; }
        }

        /// <summary>广告主</summary>
        [NonSerialized]
        private Advertisers _Advertisers;

        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Applies the same one-shot load to the advertiser, keyed on "Advertisers" and
                // AdvertisersID.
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
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADCreativeStatistics FindByID(Int64 id)
        {
            // Up to 5000 rows the whole-table entity cache answers; beyond that, each call goes
            // through Find against the database.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告创意ID查找</summary>
        /// <param name="adcreativeid">广告创意ID。广告创意</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADCreativeStatistics> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Returns all statistic rows for one creative, through the same 5000-row switch.
            if (Meta.Count > 5000)
                return FindAll(_.ADCreativeID, adcreativeid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID。广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADCreativeStatistics> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same switch, filtering on the indexed AdvertisersID column.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion

        #region 高级查询
        /// <summary>根据关键字生成查询条件</summary>
        /// <param name="key">键</param>
        /// <returns>条件语句</returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And或者Or的替代
            var exp = new WhereExpression();

            // No condition is added for a null or empty key.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion

        #region 映射实现
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The write happens only when OnPropertyChanging returns true; a refused value leaves
            // the field unchanged and raises no OnPropertyChanged.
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

        private Int64 _ADCreativeID;
        /// <summary>广告创意ID</summary>
        [DisplayName("广告创意ID")]
        [Description("广告创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADCreativeID", "广告创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        /// <summary>
        /// BindColumn declares "0" as the column default. The three counters are separate bigint
        /// totals, and nothing in this class relates them to one another.
        /// </summary>
        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
        public virtual Int64 RequestNum
        {
            get { return _RequestNum; }
            set { if (OnPropertyChanging("RequestNum", value)) { _RequestNum = value; OnPropertyChanged("RequestNum"); } }
        }

        private Int64 _ShowNum;
        /// <summary>展示数</summary>
        [DisplayName("展示数")]
        [Description("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ShowNum
        {
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }

        private Int64 _ClickNum;
        /// <summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        /// <summary>
        /// The column is decimal(18,2), so only two decimal places are kept in storage; a value
        /// such as 12.345 cannot be stored exactly.
        /// </summary>
        private Decimal _CostAmount;
        /// <summary>消耗金额</summary>
        [DisplayName("消耗金额")]
        [Description("消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(7, "CostAmount", "消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal CostAmount
        {
            get { return _CostAmount; }
            set { if (OnPropertyChanging("CostAmount", value)) { _CostAmount = value; OnPropertyChanged("CostAmount"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads by name over the seven mapped columns; any other name goes to base[name].
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "CostAmount": return _CostAmount;
                    default: return base[name];
                }
            }
            // Writes straight to the backing fields, skipping the change hooks that the properties
            // use.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    // Convert.ToInt64 accepts boxed numbers or numeric strings; for example, "150"
                    // gives 150 and null gives 0.
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    // Convert.ToDecimal turns a double such as 3.5 into 3.5m; the two-place limit
                    // applies only once the value is stored.
                    case "CostAmount": _CostAmount = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #endregion

        #region 字段名
        /// <summary>取得广告主创意统计表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up once from Meta.Table when _ is first used, so the names
            /// below must match the BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>广告创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            /// <summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            /// <summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            /// <summary>点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            /// <summary>消耗金额</summary>
            public static readonly Field CostAmount = FindByName("CostAmount");
        }
        #endregion
    }
}
