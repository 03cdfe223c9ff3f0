/*
 * Defines the daily per-area ad-statistics row as an XCode entity and adds report queries that
 * build chart-ready strings. Each column is a backing field behind a property whose setter assigns
 * only when OnPropertyChanging allows it, and a name-keyed indexer reads and writes those same
 * fields directly. Valid rounds the two decimal columns before saving, and ADPlatformProvider
 * loads the related provider lazily from ADPlatformProviderID. The static report methods run raw
 * SQL or stored procedures through DbHelper, then pack income, show and click figures per client
 * system into semicolon-separated strings ordered iOS, Android, WP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.Entities;
using NewLife.Configuration;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>区域日报表</summary>
    [Serializable]
    [DataObject]
    [Description("区域日报表")]
    [BindIndex("PK_MASAREASTATISTICS", true, "ID")]
    [BindIndex("IX_MasAreaStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("MasAreaStatistics", Description = "区域日报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class MasAreaStatistics : BaseDalnoriaEntity<MasAreaStatistics>, IMasAreaStatistics
    {
        #region 属性
        /// <summary>
        /// Holds the provider once the ADPlatformProvider property has loaded or been given it;
        /// NonSerialized keeps the related entity out of binary serialization of this row.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        ///<summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }

        /// <summary>
        /// Backs the bigint identity primary key bound to column 1; FindByID matches on this value.
        /// </summary>
        private Int64 _ID;

        ///<summary>广告平台商ID</summary>
        [DisplayName("广告平台商ID")]
        [Description("广告平台商ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "ADPlatformProviderID", "广告平台商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID { get { return _ADPlatformProviderID; } set { if (OnPropertyChanging("ADPlatformProviderID", value)) { _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID"); } } }

        /// <summary>
        /// Backs the foreign key to ADPlatformProvider.ID, which has its own non-unique index; the
        /// lazy ADPlatformProvider getter only looks up a provider when this value is greater than
        /// zero.
        /// </summary>
        private Int64 _ADPlatformProviderID;

        ///<summary>广告平台商名称</summary>
        [Description("广告平台商名称")]
        [DisplayName("广告平台商名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "CompanyName", "广告平台商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CompanyName { get { return _CompanyName; } set { if (OnPropertyChanging("CompanyName", value)) { _CompanyName = value; OnPropertyChanged("CompanyName"); } } }

        private String _CompanyName;

        ///<summary>日期</summary>
        [DisplayName("日期")]
        [Description("日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(4, "StatisticsDate", "日期", null, "datetime", 3, 0, false)]
        public virtual DateTime StatisticsDate { get { return _StatisticsDate; } set { if (OnPropertyChanging("StatisticsDate", value)) { _StatisticsDate = value; OnPropertyChanged("StatisticsDate"); } } }

        /// <summary>
        /// Backs the day the row's counts belong to; the column is a non-null datetime.
        /// </summary>
        private DateTime _StatisticsDate;

        ///<summary>省份名称</summary>
        [Description("省份名称")]
        [DisplayName("省份名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(5, "ProvinceName", "省份名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ProvinceName { get { return _ProvinceName; } set { if (OnPropertyChanging("ProvinceName", value)) { _ProvinceName = value; OnPropertyChanged("ProvinceName"); } } }

        private String _ProvinceName;

        ///<summary>城市名称</summary>
        [DataObjectField(false, false, true, 50)]
        [Description("城市名称")]
        [DisplayName("城市名称")]
        [BindColumn(6, "CityName", "城市名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CityName { get { return _CityName; } set { if (OnPropertyChanging("CityName", value)) { _CityName = value; OnPropertyChanged("CityName"); } } }

        private String _CityName;

        ///<summary>系统（1：android 2：ios 3：wp）</summary>
        [DisplayName("系统1：android2：ios3：wp")]
        [Description("系统（1：android 2：ios 3：wp）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "Client", "系统（1：android 2：ios 3：wp）", null, "int", 10, 0, false)]
        public virtual Int32 Client { get { return _Client; } set { if (OnPropertyChanging("Client", value)) { _Client = value; OnPropertyChanged("Client"); } } }

        /// <summary>
        /// Backs the client system code, where 1 is android, 2 is ios and 3 is wp; the report
        /// methods switch on the text of these same three codes and skip any other value.
        /// </summary>
        private Int32 _Client;

        ///<summary>系统名称</summary>
        [DataObjectField(false, false, false, 50)]
        [Description("系统名称")]
        [DisplayName("系统名称")]
        [BindColumn(8, "ClientName", "系统名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ClientName { get { return _ClientName; } set { if (OnPropertyChanging("ClientName", value)) { _ClientName = value; OnPropertyChanged("ClientName"); } } }

        private String _ClientName;

        ///<summary>设备类型（1：手机 2：平板）</summary>
        [DisplayName("设备类型1：手机2：平板")]
        [Description("设备类型（1：手机 2：平板）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "DeviceType", "设备类型（1：手机 2：平板）", null, "int", 10, 0, false)]
        public virtual Int32 DeviceType { get { return _DeviceType; } set { if (OnPropertyChanging("DeviceType", value)) { _DeviceType = value; OnPropertyChanged("DeviceType"); } } }

        /// <summary>
        /// Backs the device type code, where 1 is phone and 2 is tablet; DeviceName holds the
        /// matching display text.
        /// </summary>
        private Int32 _DeviceType;

        ///<summary>设备名称</summary>
        [Description("设备名称")]
        [DisplayName("设备名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(10, "DeviceName", "设备名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DeviceName { get { return _DeviceName; } set { if (OnPropertyChanging("DeviceName", value)) { _DeviceName = value; OnPropertyChanged("DeviceName"); } } }

        private String _DeviceName;

        ///<summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false)]
        public virtual Int32 AdSpaceType { get { return _AdSpaceType; } set { if (OnPropertyChanging("AdSpaceType", value)) { _AdSpaceType = value; OnPropertyChanged("AdSpaceType"); } } }

        /// <summary>
        /// Backs the ad-space type code, where 1 is Banner, 2 is interstitial and 3 is full screen,
        /// paired with AdSpaceTypeName.
        /// </summary>
        private Int32 _AdSpaceType;

        ///<summary>广告位类型名称（Banner、插屏、全屏）</summary>
        [DataObjectField(false, false, false, 30)]
        [DisplayName("广告位类型名称Banner、插屏、全屏")]
        [Description("广告位类型名称（Banner、插屏、全屏）")]
        [BindColumn(12, "AdSpaceTypeName", "广告位类型名称（Banner、插屏、全屏）", null, "nvarchar(30)", 0, 0, true)]
        public virtual String AdSpaceTypeName { get { return _AdSpaceTypeName; } set { if (OnPropertyChanging("AdSpaceTypeName", value)) { _AdSpaceTypeName = value; OnPropertyChanged("AdSpaceTypeName"); } } }

        private String _AdSpaceTypeName;

        ///<summary>请求数</summary>
        [DataObjectField(false, false, false, 19)]
        [Description("请求数")]
        [DisplayName("请求数")]
        [BindColumn(13, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
        public virtual Int64 RequestNum { get { return _RequestNum; } set { if (OnPropertyChanging("RequestNum", value)) { _RequestNum = value; OnPropertyChanged("RequestNum"); } } }

        /// <summary>
        /// Backs the request count; this column and the show and click counts are bound with a
        /// database default of "0".
        /// </summary>
        private Int64 _RequestNum;

        ///<summary>展示数</summary>
        [Description("展示数")]
        [DisplayName("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(14, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ShowNum { get { return _ShowNum; } set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } } }

        private Int64 _ShowNum;

        ///<summary>点击数</summary>
        [DataObjectField(false, false, false, 19)]
        [Description("点击数")]
        [DisplayName("点击数")]
        [BindColumn(15, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum { get { return _ClickNum; } set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } } }

        private Int64 _ClickNum;

        ///<summary>结算方式（1：CPM 2：CPC）</summary>
        [DataObjectField(false, false, true, 10)]
        [Description("结算方式（1：CPM 2：CPC）")]
        [DisplayName("结算方式1：CPM2：CPC")]
        [BindColumn(16, "PayMode", "结算方式（1：CPM 2：CPC）", null, "int", 10, 0, false)]
        public virtual Int32 PayMode { get { return _PayMode; } set { if (OnPropertyChanging("PayMode", value)) { _PayMode = value; OnPropertyChanged("PayMode"); } } }

        /// <summary>
        /// Backs the settlement mode code, where 1 is CPM and 2 is CPC; PayModeName carries its
        /// display text.
        /// </summary>
        private Int32 _PayMode;

        ///<summary>结算方式名称</summary>
        [Description("结算方式名称")]
        [DisplayName("结算方式名称")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(17, "PayModeName", "结算方式名称", null, "nvarchar(20)", 0, 0, true)]
        public virtual String PayModeName { get { return _PayModeName; } set { if (OnPropertyChanging("PayModeName", value)) { _PayModeName = value; OnPropertyChanged("PayModeName"); } } }

        private String _PayModeName;

        ///<summary>平台商价格</summary>
        [DisplayName("平台商价格")]
        [BindColumn(18, "AdPlatformPrice", "平台商价格", null, "decimal", 18, 5, false)]
        [Description("平台商价格")]
        [DataObjectField(false, false, true, 18)]
        public virtual Decimal AdPlatformPrice { get { return _AdPlatformPrice; } set { if (OnPropertyChanging("AdPlatformPrice", value)) { _AdPlatformPrice = value; OnPropertyChanged("AdPlatformPrice"); } } }

        /// <summary>
        /// Backs the provider price, bound to decimal(18,5); Valid rounds it to 5 places when it
        /// has changed, so the stored value matches the column scale.
        /// </summary>
        private Decimal _AdPlatformPrice;

        ///<summary>收入</summary>
        [DisplayName("收入")]
        [Description("收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(19, "Income", "收入", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal Income { get { return _Income; } set { if (OnPropertyChanging("Income", value)) { _Income = value; OnPropertyChanged("Income"); } } }

        /// <summary>
        /// Backs the income, also decimal(18,5) with database default "0.0", and also rounded to 5
        /// places in Valid.
        /// </summary>
        private Decimal _Income;
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing field for a column name without any change events; a name outside
            // the nineteen columns falls through to the base indexer.
            get
            {
                // The switch is case-sensitive and ordinal, so "id" rather than "ID" goes to
                // base[name] instead of the ID field.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "CompanyName": return _CompanyName;
                    case "StatisticsDate": return _StatisticsDate;
                    case "ProvinceName": return _ProvinceName;
                    case "CityName": return _CityName;
                    case "Client": return _Client;
                    case "ClientName": return _ClientName;
                    case "DeviceType": return _DeviceType;
                    case "DeviceName": return _DeviceName;
                    case "AdSpaceType": return _AdSpaceType;
                    case "AdSpaceTypeName": return _AdSpaceTypeName;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "PayMode": return _PayMode;
                    case "PayModeName": return _PayModeName;
                    case "AdPlatformPrice": return _AdPlatformPrice;
                    case "Income": return _Income;
                    // Names not listed here, such as extra or computed fields, are resolved by the
                    // base entity.
                    default: return base[name];
                }
            }
            // Writes the backing field directly, so unlike the property setters it raises neither
            // OnPropertyChanging nor OnPropertyChanged.
            set
            {
                // Each value is coerced with Convert: a null gives 0, String.Empty or
                // DateTime.MinValue, and text that cannot be parsed throws FormatException.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "CompanyName": _CompanyName = Convert.ToString(value); break;
                    case "StatisticsDate": _StatisticsDate = Convert.ToDateTime(value); break;
                    case "ProvinceName": _ProvinceName = Convert.ToString(value); break;
                    case "CityName": _CityName = Convert.ToString(value); break;
                    case "Client": _Client = Convert.ToInt32(value); break;
                    case "ClientName": _ClientName = Convert.ToString(value); break;
                    case "DeviceType": _DeviceType = Convert.ToInt32(value); break;
                    case "DeviceName": _DeviceName = Convert.ToString(value); break;
                    case "AdSpaceType": _AdSpaceType = Convert.ToInt32(value); break;
                    case "AdSpaceTypeName": _AdSpaceTypeName = Convert.ToString(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    case "PayMode": _PayMode = Convert.ToInt32(value); break;
                    case "PayModeName": _PayModeName = Convert.ToString(value); break;
                    case "AdPlatformPrice": _AdPlatformPrice = Convert.ToDecimal(value); break;
                    case "Income": _Income = Convert.ToDecimal(value); break;
                    // Unknown names are handed to the base indexer rather than rejected here.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得区域日报表字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            ///<summary>广告平台商名称</summary>
            public static readonly Field CompanyName = FindByName("CompanyName");

            ///<summary>日期</summary>
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");

            ///<summary>省份名称</summary>
            public static readonly Field ProvinceName = FindByName("ProvinceName");

            ///<summary>城市名称</summary>
            public static readonly Field CityName = FindByName("CityName");

            ///<summary>系统（1：android 2：ios 3：wp）</summary>
            public static readonly Field Client = FindByName("Client");

            ///<summary>系统名称</summary>
            public static readonly Field ClientName = FindByName("ClientName");

            ///<summary>设备类型（1：手机 2：平板）</summary>
            public static readonly Field DeviceType = FindByName("DeviceType");

            ///<summary>设备名称</summary>
            public static readonly Field DeviceName = FindByName("DeviceName");

            ///<summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
            public static readonly Field AdSpaceType = FindByName("AdSpaceType");

            ///<summary>广告位类型名称（Banner、插屏、全屏）</summary>
            public static readonly Field AdSpaceTypeName = FindByName("AdSpaceTypeName");

            ///<summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            ///<summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            ///<summary>点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            ///<summary>结算方式（1：CPM 2：CPC）</summary>
            public static readonly Field PayMode = FindByName("PayMode");

            ///<summary>结算方式名称</summary>
            public static readonly Field PayModeName = FindByName("PayModeName");

            ///<summary>平台商价格</summary>
            public static readonly Field AdPlatformPrice = FindByName("AdPlatformPrice");

            ///<summary>收入</summary>
            public static readonly Field Income = FindByName("Income");

            /// <summary>
            /// Resolves a column from the entity's table metadata; the static readonly fields above
            /// call it once, when the nested class _ is first used.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 基础方法
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Runs the base checks first, so any exception they throw stops the rounding below.
            base.Valid(isNew);

            // Rounds only when the price is marked dirty, leaving untouched values as loaded; for
            // example 1.234567 becomes 1.23457.
            if (Dirtys[_.AdPlatformPrice]) AdPlatformPrice = Math.Round(AdPlatformPrice, 5);
            // Same rule for Income; Math.Round with no mode rounds midpoints to even, so 0.123455
            // becomes 0.12346 while 0.123465 becomes 0.12346.
            if (Dirtys[_.Income]) Income = Math.Round(Income, 5);
        }
        #endregion
        #region 扩展属性
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            // Loads the provider on first read and caches it in _ADPlatformProvider.
            get
            {
                // The lookup is skipped when a provider is already cached, when the key is zero or
                // negative, or when the "ADPlatformProvider" dirty marker shows a lookup was
                // already made.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    // Uses the provider entity's own FindByID with the current foreign key.
                    _ADPlatformProvider = Garvolor.Dalnoria.Entities.ADPlatformProvider.FindByID(ADPlatformProviderID);
                    // Marks the lookup as done, so a key with no matching provider does not
                    // trigger another query on every read; the cache is not cleared if
                    // ADPlatformProviderID later changes.
                    Dirtys["ADPlatformProvider"] = true;
                }
                // Returns null when the key is not positive or no provider was found.
                return _ADPlatformProvider;
            }
            // Only replaces the cached object; it does not change ADPlatformProviderID or any
            // dirty flag.
            set { _ADPlatformProvider = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasAreaStatistics FindByID(Int64 id)
        {
            // With 1000 or more rows counted, queries the database directly; below that, searches
            // the in-memory entity cache. For example, a count of 999 reads from the cache and
            // 1000 goes to the database.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商id查找</summary>
        /// <param name="adplatformproviderid">广告平台商id</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MasAreaStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 1000-row cut-off as FindByID, returning a database query result at or
            // above it and a cache search below it.
            if (Meta.Count >= 1000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);

        }
        #endregion

        #region 高级查询
        /// <summary>
        /// Builds a WHERE clause from a search key and returns it through WhereExpression's
        /// conversion to String.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // A null or empty key adds no conditions, leaving the expression empty.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }

        /// <summary>
        /// Totals shows, clicks and income per client system for one provider, year and month,
        /// reading MasSdkMonthlyStatistics. It returns three strings (income, shows, clicks), each
        /// with three semicolon-separated values in the order iOS, Android, WP.
        /// </summary>
        public static string[] GetPieZoneSystemDatas(long lADPlatformID, string strYears, string strMonth)
        {
            // Collects the three result strings in a fixed order: income, shows, clicks.
            List<string> strSystemList = new List<string>();

            StringBuilder sbCondition = new StringBuilder();
            // ISNULL turns a missing SUM into 0, so a group never yields an empty value.
            sbCondition.Append("SELECT Client,ISNULL(SUM(ShowNum),0) ShowNum,ISNULL(SUM(ClickNum),0) ClickNum, ");
            // Casts summed income to DECIMAL(18,2), so income text has two decimal places, for
            // example 12.50.
            sbCondition.Append("CAST(ISNULL(SUM(income),0.0) AS DECIMAL(18,2)) AS Income ");
            // The provider id is formatted as digits, and years and months go inside quotes after
            // EscapeSqlLiteral doubles any single quote in them.
            sbCondition.Append(string.Format("FROM (SELECT * FROM MasSdkMonthlyStatistics  WHERE  ADPlatformProviderID={0} AND years='{1}' and months='{2}' ) a ", lADPlatformID, EscapeSqlLiteral(strYears), EscapeSqlLiteral(strMonth)));
            // One row per distinct Client value, in ascending Client order.
            sbCondition.Append("GROUP BY Client ORDER BY Client ");

            String strICDy = string.Empty;
            String strIShow = string.Empty;
            String strIch = string.Empty;

            // Each slot starts as "0;" so a client with no rows still fills its position with a
            // zero and the output always keeps three values.
            String strIAnY = "0;";
            String strIAnS = "0;";
            String strIAnC = "0;";

            String strIIY = "0;";
            String strIIS = "0;";
            String strIIC = "0;";

            String strIWY = "0;";
            String strIWS = "0;";
            String strIWC = "0;";
            // Runs the built SQL as text and returns the results as a DataSet.
            DataSet objDS = DbHelper.ExecuteDataSet(sbCondition.ToString());

            // With no DataSet or no tables, every slot keeps its "0;" default.
            if (null != objDS && objDS.Tables.Count > 0)
            {
                foreach (DataRow objDR in objDS.Tables[0].Rows)
                {
                    // Client is compared as trimmed text, so only "1", "2" and "3" match a case
                    // below.
                    String strClient = objDR["Client"].ToString().Trim();
                    if (null != strClient)
                    {
                        switch (strClient)
                        {
                            // Each matched row replaces the three defaults for its client with its
                            // income, show and click values, each ending in ";".
                            case "1":
                                strIAnY = objDR["Income"].ToString().Trim() + ";";          //android收入
                                strIAnS = objDR["ShowNum"].ToString().Trim() + ";";         //android显示数
                                strIAnC = objDR["ClickNum"].ToString().Trim() + ";";        //android点击数
                                break;
                            case "2":
                                strIIY = objDR["Income"].ToString().Trim() + ";";          //ios收入
                                strIIS = objDR["ShowNum"].ToString().Trim() + ";";          //ios显示数
                                strIIC = objDR["ClickNum"].ToString().Trim() + ";";         //ios点击数
                                break;
                            case "3":
                                strIWY = objDR["Income"].ToString().Trim() + ";";          //wp收入
                                strIWS = objDR["ShowNum"].ToString().Trim() + ";";          //wp显示数
                                strIWC = objDR["ClickNum"].ToString().Trim() + ";";         //wp点击数
                                break;
                        }
                    }
                }
            }

            // Concatenates in iOS, Android, WP order, which differs from the Client code order.
            // For example, with only an android row of income 12.50, "0;" + "12.50;" + "0;" gives
            // "0;12.50;0;".
            strICDy = strIIY + strIAnY + strIWY;
            // Drops the trailing separators, so the example above becomes "0;12.50;0".
            strICDy = strICDy.TrimEnd(';');

            strIShow = strIIS + strIAnS + strIWS;
            strIShow = strIShow.TrimEnd(';');

            strIch = strIIC + strIAnC + strIWC;
            strIch = strIch.TrimEnd(';');

            // Income goes first, then shows, then clicks; callers index the returned array by this
            // position.
            strSystemList.Add(strICDy);
            strSystemList.Add(strIShow);
            strSystemList.Add(strIch);

            return strSystemList.ToArray();
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its quoted SQL literal; null
        /// becomes an empty string, which yields ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value ?? String.Empty).Replace("'", "''");
        }

        /// <summary>
        /// 分地区饼状图数据
        /// </summary>
        /// <returns></returns>
        public static string[] GetPieZoneSdkSortedDatas(long lADPlatformID)
        {
            // Holds four strings, in this order: income, shows, clicks and totals.
            List<string> strSortedList = new List<string>();

            // Calls the stored procedure with the provider id formatted in as a number.
            string strProc = string.Format(" EXEC [Pro_GetSdkDataStrings] @adppId ={0} ", lADPlatformID);

            string strPIC = "";
            string strPShow = "";
            string strPch = "";

            // Stays empty unless result rows arrive; the check near the end then replaces it with
            // zero defaults.
            string strTot = "";
            DataSet objDS = DbHelper.ExecuteDataSet(strProc.ToString());

            if (null != objDS && objDS.Tables.Count > 0)
            {
                // Holds the current row's Client text for the switch below.
                String strFinancialStr = String.Empty;

                //收入
                String strIAnDic = String.Empty;
                String strISnDic = String.Empty;
                String strIcDic = String.Empty;

                //展示
                String strIAnShow = String.Empty;
                String strISnShow = String.Empty;
                String strIcShow = String.Empty;

                //点击
                String strIAnCh = String.Empty;
                String strISnCh = String.Empty;
                String strIcCh = String.Empty;

                //总和
                String strIAn = String.Empty;
                String strISn = String.Empty;
                String strIc = String.Empty;
                // Each row is expected to carry Client, incomestr, showstr, clickstr and totalstr;
                // a later row for the same client overwrites an earlier one.
                foreach (DataRow objDR in objDS.Tables[0].Rows)
                {
                    // The switch compares trimmed text, so only "1", "2" and "3" are used and any
                    // other row is skipped.
                    strFinancialStr = objDR["Client"].ToString().Trim();
                    switch (strFinancialStr)
                    {
                        case "1":
                            // Trailing commas are trimmed from the income, show and click lists,
                            // but totalstr is kept as returned apart from whitespace.
                            strIAnDic = objDR["incomestr"].ToString().Trim().TrimEnd(',');
                            strIAnShow = objDR["showstr"].ToString().Trim().TrimEnd(',');
                            strIAnCh = objDR["clickstr"].ToString().Trim().TrimEnd(',');
                            strIAn = objDR["totalstr"].ToString().Trim();
                            break;
                        case "2":
                            strISnDic = objDR["incomestr"].ToString().Trim().TrimEnd(',');
                            strISnShow = objDR["showstr"].ToString().Trim().TrimEnd(',');
                            strISnCh = objDR["clickstr"].ToString().Trim().TrimEnd(',');
                            strISn = objDR["totalstr"].ToString().Trim();
                            break;
                        case "3":
                            strIcDic = objDR["incomestr"].ToString().Trim().TrimEnd(',');
                            strIcShow = objDR["showstr"].ToString().Trim().TrimEnd(',');
                            strIcCh = objDR["clickstr"].ToString().Trim().TrimEnd(',');
                            strIc = objDR["totalstr"].ToString().Trim();
                            break;
                    }
                }

                // Joins in iOS, Android, WP order with ";". A client with no row leaves an empty
                // segment, so only an android list "5,7" gives ";5,7;".
                strPIC = strISnDic + ";" + strIAnDic + ";" + strIcDic;
                strPShow = strISnShow + ";" + strIAnShow + ";" + strIcShow;
                strPch = strISnCh + ";" + strIAnCh + ";" + strIcCh;

                // Totals use the same iOS, Android, WP order and separators as the three lists.
                strTot = strISn + ";" + strIAn + ";" + strIc;
            }

            // Trimming the separators makes a result of only ";;" count as empty, for example when
            // no Client row matched or no DataSet came back.
            if (string.IsNullOrEmpty(strTot.Trim(';')))
            {
                // Supplies one zero triple per client, so the totals slot is never empty.
                strTot = "0.00,0,0;0.00,0,0;0.00,0,0";
            }

            // With no usable result the first three entries stay empty (either "" or ";;"), and
            // only the totals get the zero fallback.
            strSortedList.Add(strPIC);
            strSortedList.Add(strPShow);
            strSortedList.Add(strPch);
            strSortedList.Add(strTot);

            return strSortedList.ToArray();
        }

        /// <summary>
        /// 获取广告平台商分地区的收入、点击、展现总和
        /// </summary>
        /// <param name="lADPlatformID"></param>
        /// <returns></returns>
        public static string[] GetAreaZoneDatas(long lADPlatformID)
        {
            // Holds four strings, in this order: income, shows, clicks and the area totals.
            List<string> strZoneList = new List<string>();

            // Runs the map-data stored procedure with the provider id formatted in as a number.
            string strProc = string.Format(" EXEC [Pro_GetMapDataStrings] @adppId ={0} ", lADPlatformID);

            string strACZy = "";
            string strAShow = "";
            string strAch = "";
            string strAZone = "";
            DataSet objDS = DbHelper.ExecuteDataSet(strProc.ToString());
            if (null != objDS && objDS.Tables.Count > 0)
            {
                // Only the first row is read; any further rows are ignored.
                if (objDS.Tables[0].Rows.Count > 0)
                {
                    DataRow objDR = objDS.Tables[0].Rows[0];
                    // Trailing commas are trimmed from all four columns here, totalstr included,
                    // unlike in GetPieZoneSdkSortedDatas.
                    strACZy = objDR["incomestr"].ToString().Trim().TrimEnd(',');
                    strAShow = objDR["showstr"].ToString().Trim().TrimEnd(',');
                    strAch = objDR["clickstr"].ToString().Trim().TrimEnd(',');
                    // The totals string feeds the empty check below; a value of only commas trims
                    // to empty.
                    strAZone = objDR["totalstr"].ToString().Trim().TrimEnd(',');
                }
            }

            // Covers no DataSet, no tables, no rows, or an empty totalstr.
            if (string.IsNullOrEmpty(strAZone))
            {
                // Substitutes three zero totals; the income, show and click strings stay empty in
                // these cases.
                strAZone = "0;0;0";
            }

            // Returns income, shows, clicks and totals in that fixed order.
            strZoneList.Add(strACZy);
            strZoneList.Add(strAShow);
            strZoneList.Add(strAch);
            strZoneList.Add(strAZone);

            return strZoneList.ToArray();
        }
        #endregion
    }
}
