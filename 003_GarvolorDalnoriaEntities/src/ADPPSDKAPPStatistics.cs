/*
 * Maps one row of the ADPPSDKAPPStatistics table in the MASPBiz SQL Server connection to an entity
 * holding per-day request, show and click counts, rates and revenue for an ad creative under a
 * platform provider, and provides the report queries over it. The typed properties and the string
 * indexer read and write the same private fields. The nested _ class resolves property names to
 * Field objects, which the queries below use to build their SQL. Lookups by key search the
 * in-memory entity cache and switch to a database query once the table holds more than 5000 rows.
 * Three report methods build SQL text by hand: a paged filtered list, an unpaged list grouped by
 * day, and a DataTable for export that gets a totals row appended.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using Garvolor.Framework.Common;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告数据APP统计报表</summary>
    [Serializable]
    [BindIndex("PK_ADPPSDKAPPSTATISTICS", true, "ID")]
    [DataObject]
    [Description("广告数据APP统计报表")]
    [BindIndex("IX_ADPPSDKAPPStatistics_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_ADPPSDKAPPStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ADPPSDKAPPStatistics", Description = "广告数据APP统计报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPPSDKAPPStatistics : BaseDalnoriaEntity<ADPPSDKAPPStatistics>, IADPPSDKAPPStatistics
    {
        #region 属性

        /// <summary>
        /// Cached related creative, kept out of binary and XML serialization so only ADCreativeID
        /// is carried with the entity.
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        /// <summary>广告创意</summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // Loads the creative at most once per entity: the Dirtys entry is written whether
                // or not FindByID found a row, so a missing creative is not queried again on every
                // read. An ADCreativeID of 0 or less skips the lookup and yields null.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // Assigning the creative directly changes neither ADCreativeID nor the Dirtys marker;
            // if null is assigned before any lookup, the next read will look the creative up
            // again.
            set { _ADCreative = value; }
        }

        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // Same load-once rule as ADCreative, keyed on ADPlatformProviderID and its own
                // Dirtys entry.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            set { _ADPlatformProvider = value; }
        }
        #endregion

        #region 数据属性
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The field changes and the change is announced only when OnPropertyChanging returns
            // true; every data property below follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _ADPlatformProviderID;
        /// <summary>广告平台商ID</summary>
        [DisplayName("广告平台商ID")]
        [Description("广告平台商ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "ADPlatformProviderID", "广告平台商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID
        {
            get { return _ADPlatformProviderID; }
            set { if (OnPropertyChanging("ADPlatformProviderID", value)) { _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID"); } }
        }

        private Int64 _Sdkid;
        /// <summary>SDK修改信息SDKID</summary>
        [DisplayName("SDK修改信息SDKID")]
        [Description("SDK修改信息SDKID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "SDKID", "SDK修改信息SDKID", null, "bigint", 19, 0, false)]
        public virtual Int64 Sdkid
        {
            get { return _Sdkid; }
            set { if (OnPropertyChanging("Sdkid", value)) { _Sdkid = value; OnPropertyChanged("Sdkid"); } }
        }

        private DateTime _StatisticsDate;
        /// <summary>日期</summary>
        [DisplayName("日期")]
        [Description("日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(4, "StatisticsDate", "日期", null, "datetime", 3, 0, false)]
        public virtual DateTime StatisticsDate
        {
            get { return _StatisticsDate; }
            set { if (OnPropertyChanging("StatisticsDate", value)) { _StatisticsDate = value; OnPropertyChanged("StatisticsDate"); } }
        }

        private Int32 _BillingMode;
        /// <summary>计费模式</summary>
        [DisplayName("计费模式")]
        [Description("计费模式")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "BillingMode", "计费模式", null, "int", 10, 0, false)]
        public virtual Int32 BillingMode
        {
            get { return _BillingMode; }
            set { if (OnPropertyChanging("BillingMode", value)) { _BillingMode = value; OnPropertyChanged("BillingMode"); } }
        }

        private Int64 _ADCreativeID;
        /// <summary>广告创意ID</summary>
        [DisplayName("广告创意ID")]
        [Description("广告创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "ADCreativeID", "广告创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        private String _ADCreativeName;
        /// <summary>广告创意名称</summary>
        [DisplayName("广告创意名称")]
        [Description("广告创意名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(7, "ADCreativeName", "广告创意名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADCreativeName
        {
            get { return _ADCreativeName; }
            set { if (OnPropertyChanging("ADCreativeName", value)) { _ADCreativeName = value; OnPropertyChanged("ADCreativeName"); } }
        }

        private String _ApplicationKey;
        /// <summary>应用key</summary>
        [DisplayName("应用key")]
        [Description("应用key")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(8, "ApplicationKey", "应用key", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ApplicationKey
        {
            get { return _ApplicationKey; }
            set { if (OnPropertyChanging("ApplicationKey", value)) { _ApplicationKey = value; OnPropertyChanged("ApplicationKey"); } }
        }

        private String _ApplicationName;
        /// <summary>应用名称</summary>
        [DisplayName("应用名称")]
        [Description("应用名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(9, "ApplicationName", "应用名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ApplicationName
        {
            get { return _ApplicationName; }
            set { if (OnPropertyChanging("ApplicationName", value)) { _ApplicationName = value; OnPropertyChanged("ApplicationName"); } }
        }

        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "RequestNum", "请求数", null, "bigint", 19, 0, false)]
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
        [BindColumn(11, "ShowNum", "展示数", null, "bigint", 19, 0, false)]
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
        [BindColumn(12, "ClickNum", "点击数", null, "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        /// <summary>
        /// Bound as decimal with precision 6 and scale 2, so a rate is kept to two decimal places.
        /// </summary>
        private Decimal _ClickRate;
        /// <summary>点击率(点击数除以请求数)</summary>
        [DisplayName("点击率点击数除以请求数")]
        [Description("点击率(点击数除以请求数)")]
        [DataObjectField(false, false, false, 6)]
        [BindColumn(13, "ClickRate", "点击率(点击数除以请求数)", null, "decimal", 6, 2, false)]
        public virtual Decimal ClickRate
        {
            get { return _ClickRate; }
            set { if (OnPropertyChanging("ClickRate", value)) { _ClickRate = value; OnPropertyChanged("ClickRate"); } }
        }

        private Decimal _FillRate;
        /// <summary>填充率(展示数除以请求数)</summary>
        [DisplayName("填充率展示数除以请求数")]
        [Description("填充率(展示数除以请求数)")]
        [DataObjectField(false, false, false, 6)]
        [BindColumn(14, "FillRate", "填充率(展示数除以请求数)", null, "decimal", 6, 2, false)]
        public virtual Decimal FillRate
        {
            get { return _FillRate; }
            set { if (OnPropertyChanging("FillRate", value)) { _FillRate = value; OnPropertyChanged("FillRate"); } }
        }

        private Decimal _AdvertisingRevenue;
        /// <summary>广告收入</summary>
        [DisplayName("广告收入")]
        [Description("广告收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(15, "AdvertisingRevenue", "广告收入", null, "decimal", 18, 5, false)]
        public virtual Decimal AdvertisingRevenue
        {
            get { return _AdvertisingRevenue; }
            set { if (OnPropertyChanging("AdvertisingRevenue", value)) { _AdvertisingRevenue = value; OnPropertyChanged("AdvertisingRevenue"); } }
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
                // The switch matches property names exactly, so a name not listed here, such as
                // the column name SDKID, falls through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "Sdkid": return _Sdkid;
                    case "StatisticsDate": return _StatisticsDate;
                    case "BillingMode": return _BillingMode;
                    case "ADCreativeID": return _ADCreativeID;
                    case "ADCreativeName": return _ADCreativeName;
                    case "ApplicationKey": return _ApplicationKey;
                    case "ApplicationName": return _ApplicationName;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "ClickRate": return _ClickRate;
                    case "FillRate": return _FillRate;
                    case "AdvertisingRevenue": return _AdvertisingRevenue;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the field directly, without the OnPropertyChanging and OnPropertyChanged
                // calls the properties make. Values pass through Convert, so the string "42" is
                // accepted for an Int64 field, null becomes 0, DateTime.MinValue or an empty
                // string, and a value Convert cannot handle throws.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "Sdkid": _Sdkid = Convert.ToInt64(value); break;
                    case "StatisticsDate": _StatisticsDate = Convert.ToDateTime(value); break;
                    case "BillingMode": _BillingMode = Convert.ToInt32(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "ADCreativeName": _ADCreativeName = Convert.ToString(value); break;
                    case "ApplicationKey": _ApplicationKey = Convert.ToString(value); break;
                    case "ApplicationName": _ApplicationName = Convert.ToString(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    case "ClickRate": _ClickRate = Convert.ToDecimal(value); break;
                    case "FillRate": _FillRate = Convert.ToDecimal(value); break;
                    case "AdvertisingRevenue": _AdvertisingRevenue = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告数据APP统计报表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up in the table metadata when _ is first used, by the property
            /// names above (Sdkid, not the column name SDKID).
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");
            public static readonly Field Sdkid = FindByName("Sdkid");
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");
            public static readonly Field BillingMode = FindByName("BillingMode");
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");
            public static readonly Field ADCreativeName = FindByName("ADCreativeName");
            public static readonly Field ApplicationKey = FindByName("ApplicationKey");
            public static readonly Field ApplicationName = FindByName("ApplicationName");
            public static readonly Field RequestNum = FindByName("RequestNum");
            public static readonly Field ShowNum = FindByName("ShowNum");
            public static readonly Field ClickNum = FindByName("ClickNum");
            public static readonly Field ClickRate = FindByName("ClickRate");
            public static readonly Field FillRate = FindByName("FillRate");
            public static readonly Field AdvertisingRevenue = FindByName("AdvertisingRevenue");

            /// <summary>
            /// Reads Meta.Table, so the entity's table metadata is needed as soon as any field of _
            /// is touched.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPSDKAPPStatistics FindByID(Int64 id)
        {
            // Above 5000 rows the lookup queries the database; at 5000 or fewer it searches the
            // entity cache, so a table of 4000 rows is answered from memory.
            if (Meta.Count > 5000)
                return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告创意ID查找</summary>
        /// <param name="adcreativeid">广告创意ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPSDKAPPStatistics> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Uses the same 5000-row switch between a database query and the entity cache as
            // FindByID.
            if (Meta.Count > 5000)
                return FindAll(_.ADCreativeID, adcreativeid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告平台商ID查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPSDKAPPStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            if (Meta.Count > 5000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }

        /// <summary>
        /// Turns a search key into WHERE text: a null or empty key yields an empty expression,
        /// otherwise SearchWhereByKeys appends conditions to the expression's builder, and the
        /// WhereExpression is returned as a string.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression where = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);

            return where;
        }
        #endregion

        #region 扩展操作
        /// <summary> 根据条件查询APP统计 </summary>
        /// <param name="totalPageCount">总页面</param>
        /// <param name="adplatformId">广告平台ID</param>
        /// <param name="sdkId">SDKID</param>
        /// <param name="date">日期</param>
        /// <param name="billingMode">计费模式</param>
        /// <param name="adCreativeId">广告创意ID</param>
        /// <param name="orderWhere">排序条件</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页大小</param>
        /// <returns>符合条件的ADPPSDKAPPStatistics集合</returns>
        public static EntityList<ADPPSDKAPPStatistics> SearchAdppsdkAppStatisticsByWhere(ref int totalPageCount, long adplatformId, long sdkId, string date, int billingMode, string adCreativeId, string orderWhere = null, int pageIndex = 1, int pageSize = 1)
        {
            // The condition always starts with the provider filter, even when adplatformId is 0,
            // so each optional filter after it begins with and.
            StringBuilder sbCondition = new StringBuilder();
            sbCondition.AppendFormat(" {0}={1} ", _.ADPlatformProviderID, adplatformId);

            if (sdkId > 0)
            {
                sbCondition.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
            }

            if (!string.IsNullOrEmpty(date))
            {
                // The date text is parsed by SafeCastDateTime with today's date at midnight given
                // as the default, and the result is compared for equality with StatisticsDate as a
                // quoted literal.
                sbCondition.AppendFormat(" and {0}='{1}' ", _.StatisticsDate, SafeCast.SafeCastDateTime(date, DateTime.Now.Date));
            }

            if (billingMode > 0)
            {
                // Only a positive billing mode filters; 0 or less returns every mode.
                sbCondition.AppendFormat(" and {0}={1} ", _.BillingMode, SafeSql(billingMode.ToString()));
            }

            if (!string.IsNullOrEmpty(adCreativeId))
            {
                // Matches ADCreativeID against the text wrapped in % wildcards, so "12" also
                // matches IDs such as 112 or 1205; single quotes are doubled so the value stays
                // inside the literal.
                sbCondition.AppendFormat(" and {0} like '%{1}%' ", _.ADCreativeID, adCreativeId.Replace("'", "''"));
            }

            // The count runs on the same condition before the page is fetched, and GetPageCount
            // turns that row count and pageSize into the page total handed back through the ref
            // parameter.
            totalPageCount = GetPageCount(FindCount(sbCondition.ToString(), "", null, 0, 0), pageSize);

            // The rows skipped are (pageIndex - 1) * pageSize, so page 3 with size 20 skips 40
            // rows and returns up to 20. CheckOrder runs here, after the count query, so an
            // invalid order throws only once the count has already run.
            return FindAll(sbCondition.ToString(), CheckOrder(orderWhere), null, (pageIndex - 1) * pageSize, pageSize);
        }

        /// <summary>校验排序条件，只允许本表字段加可选的asc/desc</summary>
        /// <param name="order">排序条件</param>
        /// <returns>排序条件</returns>
        private static String CheckOrder(String order)
        {
            // A null, empty or whitespace-only order is returned unchanged without further checks.
            if (String.IsNullOrEmpty(order) || order.Trim().Length == 0) return order;

            foreach (String item in order.Split(','))
            {
                // Each comma-separated item must have one or two whitespace-separated tokens; a
                // trailing comma, as in "ID,", leaves an empty item with no tokens and throws.
                String[] parts = item.Trim().Split(new Char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 1 || parts.Length > 2)
                    throw new ArgumentException("排序条件无效", "orderWhere");
                // The first token, with square brackets trimmed, must name a field of this table,
                // so "[ClickNum]" passes and "ClickNum+1" throws.
                if (Meta.Table.FindByName(parts[0].Trim('[', ']')) == null)
                    throw new ArgumentException("排序条件无效", "orderWhere");
                // An optional second token may only be asc or desc in any letter case; "ShowNum
                // DESC" passes and "ShowNum down" throws.
                if (parts.Length == 2
                    && !String.Equals(parts[1], "asc", StringComparison.OrdinalIgnoreCase)
                    && !String.Equals(parts[1], "desc", StringComparison.OrdinalIgnoreCase))
                    throw new ArgumentException("排序条件无效", "orderWhere");
            }

            // The text is returned as given, not rebuilt, so brackets and spacing reach the query
            // unchanged.
            return order;
        }

        /// <summary> 根据条件查询APP统计不分页 </summary>
        /// <param name="adplatformId">广告平台ID</param>
        /// <param name="sdkId">SDKID</param>
        /// <param name="date">日期</param>
        /// <param name="billingMode">计费模式</param>
        /// <param name="adCreativeId">广告创意ID</param>
        /// <param name="orderWhere">排序条件</param>
        /// <returns>符合条件的ADPPSDKAPPStatistics集合</returns>
        public static EntityList<ADPPSDKAPPStatistics> SearchAdppsdkAppStatisticsByWhere(long adplatformId, long sdkId, string date, int billingMode, string adCreativeId, string orderWhere = null)
        {
            StringBuilder sbCondition = new StringBuilder();

            // Builds a full SELECT that sums the counts per provider, creative, creative name,
            // billing mode and day; columns that are not grouped return the constant 0 so each row
            // still fills every entity column. Rates are recomputed from the sums, with * 1.0
            // forcing non-integer division and a zero divisor giving 0: 30 clicks over 1200 shows
            // give a ClickRate of 0.025. ClickRate here divides clicks by shows, and FillRate
            // divides shows by requests. The closing where 1=1 lets each filter below start with
            // and.
            sbCondition.AppendFormat(@"select 
                                            0 'ID',
                                            ADPlatformProviderID,
                                            0 'SDKID',
                                            CONVERT(varchar,StatisticsDate,23) 'StatisticsDate',
                                            BillingMode,
                                            ADCreativeID,
                                            ADCreativeName,0 'ApplicationKey',0 'ApplicationName'
                                            ,SUM(RequestNum) 'RequestNum',SUM(ShowNum) 'ShowNum',SUM(ClickNum) 'ClickNum',
                                            case when Sum(ShowNum)=0 then 0 else sum(ClickNum)*1.0/SUM(ShowNum) end  'ClickRate',
                                            case when SUM(RequestNum)=0 then 0 else sum(ShowNum)*1.0/SUM(RequestNum) end 'FillRate',
                                            SUM(AdvertisingRevenue) 'AdvertisingRevenue'
                                            from ADPPSDKAPPStatistics where 1=1 ");

            // Unlike the paged search, the provider filter applies only when adplatformId is
            // positive, and the SDK filter is checked only inside it, so an SDK ID is ignored when
            // no provider is given.
            if (adplatformId > 0)
            {
                sbCondition.AppendFormat(" and {0}={1} ", _.ADPlatformProviderID, adplatformId);
                if (sdkId > 0)
                {
                    sbCondition.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
                }
            }

            if (!string.IsNullOrEmpty(date))
            {
                // Both sides are compared as yyyy-MM-dd text (SQL Server style 23), so the time of
                // day stored in StatisticsDate is ignored.
                sbCondition.AppendFormat(" and convert(varchar,{0},23)='{1}' ", _.StatisticsDate, SafeCast.SafeCastDateTime(date, DateTime.Now.Date).ToString("yyyy-MM-dd"));
            }

            if (billingMode > 0)
            {
                sbCondition.AppendFormat(" and {0}={1} ", _.BillingMode, SafeSql(billingMode.ToString()));
            }

            if (!string.IsNullOrEmpty(adCreativeId))
            {
                sbCondition.AppendFormat(" and {0} like '%{1}%' ", _.ADCreativeID, adCreativeId.Replace("'", "''"));
            }

            // Days are grouped by their style-23 text, which merges all rows of one calendar day
            // and must match the expression in the select list. The clause has no leading space,
            // so it depends on each preceding fragment ending in one.
            sbCondition.AppendFormat(@"group by ADPlatformProviderID,ADCreativeID,ADCreativeName,
                                            CONVERT(varchar,StatisticsDate,23),BillingMode");
            // The whole statement, not just a condition, is passed to FindAll; the aliases in the
            // select list match the entity's column names.
            return FindAll(sbCondition.ToString());
        }

        /// <summary>得到报表的Excel可导出数据</summary>
        /// <param name="adPlatformId">广告平台ID</param>
        /// <param name="sdkId">SDKID</param>
        /// <param name="date">日期</param>
        /// <param name="billingMode">计费模式</param>
        /// <param name="adCreativeId">广告创意ID</param>
        /// <returns>表格</returns>
        public static DataTable GetExportData(long adPlatformId, long sdkId, DateTime date, int billingMode, int adCreativeId)
        {
            DataTable dtResult = new DataTable();

            StringBuilder sbSQL = new StringBuilder();

            // The aliases become the DataTable headers, and the summary row below fills columns by
            // position, so this order (date, ad ID, billing mode, three counts, two rates,
            // revenue) must stay in step with indexes 0 to 8. Style 102 renders the date as
            // yyyy.mm.dd, BillingMode 1 shows as CPM and any other value as CPC, and the stored
            // rates are multiplied by 100 and suffixed with %.
            sbSQL.Append(@"select 
                                    CONVERT(varchar,StatisticsDate,102) '日期',
                                    convert(varchar,ADCreativeID) '广告ID',
                                    (CASE BillingMode WHEN 1 THEN 'CPM' else 'CPC' END) '计费模式',
                                    RequestNum '请求数(次)',
                                    ShowNum '展示数(次)',
                                    ClickNum '点击数(次)',
                                    convert(varchar,FillRate*100)+'%' '填充率',
                                    convert(varchar,ClickRate*100)+'%' '点击率',
                                    AdvertisingRevenue '广告收入(元)'
                                    from ADPPSDKAPPStatistics ");

            // Here the provider filter is unconditional, and the date is required and compared as
            // yyyy-MM-dd text, so the export covers one calendar day.
            sbSQL.AppendFormat(" where {0}={1} ", _.ADPlatformProviderID, adPlatformId);
            if (sdkId > 0)
            {
                sbSQL.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
            }
            sbSQL.AppendFormat(" and convert(varchar,{0},23)='{1}' ", _.StatisticsDate, date.ToString("yyyy-MM-dd"));
            if (billingMode > 0)
            {
                sbSQL.AppendFormat(" and {0}={1} ", _.BillingMode, SafeSql(billingMode.ToString()));
            }
            if (adCreativeId > 0)
            {
                // The creative ID is matched exactly, unlike the LIKE match in the search methods,
                // and only when it is positive.
                sbSQL.AppendFormat(" and {0} = {1} ", _.ADCreativeID, adCreativeId);
            }

            sbSQL.Append(" order by StatisticsDate ");

            // Meta.Query returns a DataSet, and only its first table is used.
            dtResult = Meta.Query(sbSQL.ToString()).Tables[0];

            // Builds a totals row labelled 小结 in the ad ID column, with blanks in the date and
            // billing mode columns.
            DataRow summary = dtResult.NewRow();
            summary[0] = " ";
            summary[1] = "小结";
            summary[2] = " ";
            // The column names are bracketed in Compute because they contain parentheses.
            summary[3] = dtResult.Compute("SUM([请求数(次)])", "");
            summary[4] = dtResult.Compute("SUM([展示数(次)])", "");
            summary[5] = dtResult.Compute("SUM([点击数(次)])", "");
            // A request total of 0 sets both rates to 0% rather than dividing by zero.
            if (SafeCast.SafeCastLong(summary[3]) == 0)
            {
                summary[6] = "0%";
                summary[7] = "0%";
            }
            else
            {
                // Both rates divide by total requests as floats, scaled to a percentage with two
                // decimals: 200 requests, 150 shows and 6 clicks give 75.00% fill and 3.00% click
                // rate.
                summary[6] = (SafeCast.SafeCastFloat(summary[4]) / SafeCast.SafeCastFloat(summary[3]) * 100).ToString("N2") + "%";
                summary[7] = (SafeCast.SafeCastFloat(summary[5]) / SafeCast.SafeCastFloat(summary[3]) * 100).ToString("N2") + "%";
            }
            summary[8] = dtResult.Compute("SUM([广告收入(元)])", "");
            // Added last, so the totals row comes after the rows ordered by StatisticsDate.
            dtResult.Rows.Add(summary);

            return dtResult;
        }
        #endregion
    }
}
