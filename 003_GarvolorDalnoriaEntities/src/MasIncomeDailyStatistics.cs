/*
 * Maps rows of the MasIncomeDailyStatistics table on the MASPBiz SQL Server connection to an XCode
 * entity: one row per provider, day, client system, device type and ad space type, with request,
 * show and click counts, price and income. Column properties raise change notifications through
 * OnPropertyChanging and OnPropertyChanged, while the string indexer reads and writes the backing
 * fields directly. Valid rounds the two decimal columns before a save. The static lookups choose
 * between an SQL query and the entity cache depending on table size. The income helpers build
 * aggregate SQL and always return a number formatted with two decimals, never null. Properties
 * from YearNum on have no BindColumn and live only in memory.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using Garvolor.Dalnoria.ASS.Common;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
using System.Text;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>收入日报表</summary>
    [Serializable]
    [DataObject]
    [Description("收入日报表")]
    [BindIndex("IX_MasIncomeDailyStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindIndex("PK_MASINCOMEDAILYSTATISTICS", true, "ID")]
    [BindTable("MasIncomeDailyStatistics", Description = "收入日报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class MasIncomeDailyStatistics : BaseDalnoriaEntity<MasIncomeDailyStatistics>, IMasIncomeDailyStatistics
    {
        /// <summary>
        /// Holds the provider loaded by the ADPlatformProvider getter. It is NonSerialized, so a
        /// deserialized copy starts with null here and loads the provider again on first access.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;

        /// <summary>
        /// Runs the base checks first, then rounds only the decimal columns changed since load, so
        /// stored values that were not touched are left alone. Rounding to 5 places matches the
        /// decimal(18,5) columns. Math.Round on decimal rounds half to even, so 1.234565 becomes
        /// 1.23456 and 1.234575 becomes 1.23458.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
            if (Dirtys[_.AdPlatformPrice]) AdPlatformPrice = Math.Round(AdPlatformPrice, 5);
            if (Dirtys[_.Income]) Income = Math.Round(Income, 5);
        }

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
            // The same pattern is used by every column setter. If OnPropertyChanging returns
            // false, the field keeps its old value and OnPropertyChanged is not raised.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Foreign key to ADPlatformProvider.ID, as declared by BindRelation and a non-unique
        /// index. All three income queries filter on it, and the lazy ADPlatformProvider property
        /// loads through it.
        /// </summary>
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

        /// <summary>
        /// Stored in its own nvarchar(100) column next to the provider ID. Nothing in this class
        /// fills it from the related provider.
        /// </summary>
        private String _CompanyName;
        /// <summary>广告平台商名称</summary>
        [DisplayName("广告平台商名称")]
        [Description("广告平台商名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "CompanyName", "广告平台商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CompanyName
        {
            get { return _CompanyName; }
            set { if (OnPropertyChanging("CompanyName", value)) { _CompanyName = value; OnPropertyChanged("CompanyName"); } }
        }

        /// <summary>
        /// The daily and monthly income queries compare this column with DATEDIFF, so its
        /// time-of-day part never affects which day or month a row is counted in.
        /// </summary>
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

        private Int32 _Client;
        /// <summary>系统（1：android 2：ios 3：wp）</summary>
        [DisplayName("系统1：android2：ios3：wp")]
        [Description("系统（1：android 2：ios 3：wp）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "Client", "系统（1：android 2：ios 3：wp）", null, "int", 10, 0, false)]
        public virtual Int32 Client
        {
            get { return _Client; }
            set { if (OnPropertyChanging("Client", value)) { _Client = value; OnPropertyChanged("Client"); } }
        }

        private String _ClientName;
        /// <summary>系统名称</summary>
        [DisplayName("系统名称")]
        [Description("系统名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(6, "ClientName", "系统名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ClientName
        {
            get { return _ClientName; }
            set { if (OnPropertyChanging("ClientName", value)) { _ClientName = value; OnPropertyChanged("ClientName"); } }
        }

        private Int32 _DeviceType;
        /// <summary>设备类型（1：手机 2：平板）</summary>
        [DisplayName("设备类型1：手机2：平板")]
        [Description("设备类型（1：手机 2：平板）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "DeviceType", "设备类型（1：手机 2：平板）", null, "int", 10, 0, false)]
        public virtual Int32 DeviceType
        {
            get { return _DeviceType; }
            set { if (OnPropertyChanging("DeviceType", value)) { _DeviceType = value; OnPropertyChanged("DeviceType"); } }
        }

        private String _DeviceName;
        /// <summary>设备名称</summary>
        [DisplayName("设备名称")]
        [Description("设备名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "DeviceName", "设备名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DeviceName
        {
            get { return _DeviceName; }
            set { if (OnPropertyChanging("DeviceName", value)) { _DeviceName = value; OnPropertyChanged("DeviceName"); } }
        }

        private Int32 _AdSpaceType;
        /// <summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false)]
        public virtual Int32 AdSpaceType
        {
            get { return _AdSpaceType; }
            set { if (OnPropertyChanging("AdSpaceType", value)) { _AdSpaceType = value; OnPropertyChanged("AdSpaceType"); } }
        }

        private String _AdSpaceTypeName;
        /// <summary>广告位类型名称（Banner、插屏、全屏）</summary>
        [DisplayName("广告位类型名称Banner、插屏、全屏")]
        [Description("广告位类型名称（Banner、插屏、全屏）")]
        [DataObjectField(false, false, false, 30)]
        [BindColumn(10, "AdSpaceTypeName", "广告位类型名称（Banner、插屏、全屏）", null, "nvarchar(30)", 0, 0, true)]
        public virtual String AdSpaceTypeName
        {
            get { return _AdSpaceTypeName; }
            set { if (OnPropertyChanging("AdSpaceTypeName", value)) { _AdSpaceTypeName = value; OnPropertyChanged("AdSpaceTypeName"); } }
        }

        /// <summary>
        /// The column has a database default of "0", as given in BindColumn, so a row inserted
        /// without a value here is stored as zero.
        /// </summary>
        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(11, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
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
        [BindColumn(12, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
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
        [BindColumn(13, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        private Int32 _PayMode;
        /// <summary>结算方式（1：CPM 2：CPC）</summary>
        [DisplayName("结算方式1：CPM2：CPC")]
        [Description("结算方式（1：CPM 2：CPC）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(14, "PayMode", "结算方式（1：CPM 2：CPC）", null, "int", 10, 0, false)]
        public virtual Int32 PayMode
        {
            get { return _PayMode; }
            set { if (OnPropertyChanging("PayMode", value)) { _PayMode = value; OnPropertyChanged("PayMode"); } }
        }

        private String _PayModeName;
        /// <summary>结算方式名称</summary>
        [DisplayName("结算方式名称")]
        [Description("结算方式名称")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(15, "PayModeName", "结算方式名称", null, "nvarchar(20)", 0, 0, true)]
        public virtual String PayModeName
        {
            get { return _PayModeName; }
            set { if (OnPropertyChanging("PayModeName", value)) { _PayModeName = value; OnPropertyChanged("PayModeName"); } }
        }

        /// <summary>
        /// Matches the decimal(18,5) column. Valid rounds it to 5 places whenever it is dirty.
        /// </summary>
        private Decimal _AdPlatformPrice;
        /// <summary>平台商价格</summary>
        [DisplayName("平台商价格")]
        [Description("平台商价格")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(16, "AdPlatformPrice", "平台商价格", null, "decimal", 18, 5, false)]
        public virtual Decimal AdPlatformPrice
        {
            get { return _AdPlatformPrice; }
            set { if (OnPropertyChanging("AdPlatformPrice", value)) { _AdPlatformPrice = value; OnPropertyChanged("AdPlatformPrice"); } }
        }

        /// <summary>
        /// The database default is "0.0". The daily, monthly and unpaid-balance queries all sum
        /// this column.
        /// </summary>
        private Decimal _Income;
        /// <summary>收入</summary>
        [DisplayName("收入")]
        [Description("收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(17, "Income", "收入", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal Income
        {
            get { return _Income; }
            set { if (OnPropertyChanging("Income", value)) { _Income = value; OnPropertyChanged("Income"); } }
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
            // A switch on the exact, case-sensitive column name avoids the base class's
            // reflection. Any other name, including the in-memory properties, is passed to
            // base[name].
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "CompanyName": return _CompanyName;
                    case "StatisticsDate": return _StatisticsDate;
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
                    default: return base[name];
                }
            }
            // Writes the backing fields directly, so none of the change notifications raised by
            // the property setters happen here. The Convert calls turn null into 0 for numbers,
            // DateTime.MinValue for the date and an empty string for text.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "CompanyName": _CompanyName = Convert.ToString(value); break;
                    case "StatisticsDate": _StatisticsDate = Convert.ToDateTime(value); break;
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
                    // These two names have no backing column. They are routed to their in-memory
                    // properties, so a name-based assignment, such as filling from a query column
                    // with that alias, reaches them. The getter has no case for them and sends
                    // them to the base indexer.
                    case "Showincome": Showincome = Convert.ToDecimal(value); break;
                    case "Clickincome": Clickincome = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads the related provider on first read. XmlIgnore keeps it out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // Queries only when nothing is cached, the ID is positive and no earlier attempt
                // was recorded. Dirtys["ADPlatformProvider"] serves as the attempt marker, so a
                // FindByID that returns null is not repeated on every read. With an ID of 0, the
                // getter returns null without querying.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID((Int64)ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Replaces the cached object without touching ADPlatformProviderID or the attempt
            // marker. Once the marker is set, the getter returns whatever was assigned here, even
            // null.
            set { _ADPlatformProvider = value; }
        }

        /// <summary>
        /// This and the properties below have no BindColumn. They hold values set by callers for
        /// year, month and week summaries and are not saved with the row.
        /// </summary>
        private Int32 _YearNum;

        /// <summary>年份</summary>
        public Int32 YearNum
        {
            get { return _YearNum; }
            set { _YearNum = value; }
        }

        /// <summary>
        /// Kept as a string, not a number, unlike YearNum.
        /// </summary>
        private String _MonthNum;

        /// <summary>月份</summary>
        public String MonthNum
        {
            get { return _MonthNum; }
            set { _MonthNum = value; }
        }

        /// <summary>
        /// Like MonthRequestNum, MonthClickNum and MonthIncome, this is only a holder. Nothing in
        /// this class computes it from the daily rows.
        /// </summary>
        private Int64 _MonthShowNum;

        /// <summary>月总展示数</summary>
        public Int64 MonthShowNum
        {
            get { return _MonthShowNum; }
            set { _MonthShowNum = value; }
        }

        private Int64 _MonthRequestNum;

        /// <summary>月总请求数</summary>
        public Int64 MonthRequestNum
        {
            get { return _MonthRequestNum; }
            set { _MonthRequestNum = value; }
        }

        private Int64 _MonthClickNum;

        /// <summary>月总点击量</summary>
        public Int64 MonthClickNum
        {
            get { return _MonthClickNum; }
            set { _MonthClickNum = value; }
        }

        private Decimal _MonthIncome;

        /// <summary>月收入</summary>
        public Decimal MonthIncome
        {
            get { return _MonthIncome; }
            set { _MonthIncome = value; }
        }

        /// <summary>
        /// Backing fields for the show and click income split. The indexer setter also writes them
        /// by name through the properties.
        /// </summary>
        private Decimal _Showincome;

        private Decimal _Clickincome;
        /// <summary>展示收入</summary>
        public Decimal Showincome
        {
            get { return _Showincome; }
            set { _Showincome = value; }
        }

        /// <summary>点击收入</summary>
        public Decimal Clickincome
        {
            get { return _Clickincome; }
            set { _Clickincome = value; }
        }

        /// <summary>
        /// Together with DateWeekStart and DateWeekEnd, describes a week. No code here checks that
        /// the start falls before the end or that the number matches the dates.
        /// </summary>
        private Int32 _WeekNo;

        /// <summary>所属周次</summary>
        public Int32 WeekNo
        {
            get { return _WeekNo; }
            set { _WeekNo = value; }
        }

        private DateTime _DateWeekStart;

        /// <summary>周开始时间</summary>
        public DateTime DateWeekStart
        {
            get { return _DateWeekStart; }
            set { _DateWeekStart = value; }
        }

        private DateTime _DateWeekEnd;

        /// <summary>周结束时间</summary>
        public DateTime DateWeekEnd
        {
            get { return _DateWeekEnd; }
            set { _DateWeekEnd = value; }
        }

        #region 扩展属性
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasIncomeDailyStatistics FindByID(Int64 id)
        {
            // When XCode reports 1000 or more rows, the lookup goes to the database. Below that,
            // it searches the cached entity list, so 999 rows read from cache and 1000 rows run
            // SQL. Either way the result is a single entity, or null when nothing matches.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }
        /// <summary>根据广告平台商ID查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MasIncomeDailyStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Same size switch as FindByID, but it returns every row for the provider, drawn
            // either from the database or from the cached list.
            if (Meta.Count >= 1000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            else
                return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// Starts with an empty WhereExpression and adds key conditions through SearchWhereByKeys
        /// only for a non-empty key. Returning it as a string relies on WhereExpression converting
        /// to its text, so a null or empty key yields an empty condition.
        /// </summary>
        private static string SearchWhere(string key)
        {
            WhereExpression whereExp = new WhereExpression();
            if (!string.IsNullOrEmpty(key))
                SearchWhereByKeys(whereExp.Builder, key);

            return whereExp;
        }
        #endregion
        #region 方法

        /// <summary>
        /// 通过ADPlatformProviderID获取当天收入
        /// </summary>
        /// <param name="adppID">ADPlatformProvider.ID</param>
        /// <param name="date">yyyy-MM-dd</param>
        /// <returns></returns>
        public static String GetDailyIncomeByADPlatformProviderID(Int64 adppID,String date)
        {
            // DATEDIFF(dd, date, StatisticsDate)=0 matches every row on the same calendar day as
            // the given yyyy-MM-dd value, whatever the time. ISNULL turns an empty sum into 0.00.
            // A null date becomes an empty string, and single quotes are doubled so the value
            // stays inside its SQL literal.
            var sql = string.Format(@"SELECT cast(ISNULL(SUM(income),0.00) AS DECIMAL(18,2)) dIncome FROM MasIncomeDailyStatistics WHERE ADPlatformProviderID={0} AND DATEDIFF(dd,'{1}',StatisticsDate)=0 ", adppID, (date ?? String.Empty).Replace("'", "''"));
            return GetDataFromDb(sql);
        }

        /// <summary>
        /// 从数据库查询收入
        /// </summary>
        /// <param name="strSQl">sql语句</param>
        /// <returns></returns>
        private static string GetDataFromDb(string strSQl)
        {
            // This default is returned when the query gives no table or no rows. Otherwise the
            // first column of the first row is formatted with N2, which uses the current culture.
            // Under en-US, 12345.6 becomes "12,345.60", so callers receive display text, not a
            // parseable number.
            string dIncome = "0.00";
            DataSet dsIncome = Meta.Query(strSQl);
            if (dsIncome != null && dsIncome.Tables.Count > 0)
            {
                if (dsIncome.Tables[0].Rows.Count > 0)
                    dIncome = string.Format("{0:N2}", dsIncome.Tables[0].Rows[0][0]);
            }
            return dIncome;
        }

        /// <summary>
        /// 通过ADPlatformProviderID获取当月收入
        /// </summary>
        /// <param name="adppID"></param>
        /// <param name="p">yyyy-MM</param>
        /// <returns></returns>
        public static String GetMonthlyIncomeByADPlatformProviderID(Int64 adppID,String p )
        {
            // Turns a yyyy-MM value into the first day of that month, so DATEDIFF(mm, ...)=0 then
            // matches every row in the same calendar month. A null p becomes "-01", because string
            // concatenation treats null as empty.
            p += "-01";
            var sql = string.Format(@"SELECT cast(ISNULL(SUM(income),0.00) AS DECIMAL(18,2)) as mIncome FROM MasIncomeDailyStatistics WHERE ADPlatformProviderID={0} AND DATEDIFF(mm,'{1}',StatisticsDate)=0 ", adppID, p.Replace("'", "''"));
            return GetDataFromDb(sql);
        }

        /// <summary>
        /// 获取未付更余额
        /// </summary>
        /// <param name="lADPlatformID">广告平台商ID</param>
        /// <returns></returns>
        public static String GetAccountBlance(Int64 lADPlatformID)
        {
            // Computes the provider's income not yet covered by any receivable cycle. The LEFT
            // JOIN pairs each daily row with any ADPPReceivable row for the same provider whose
            // inclusive CycleStartDate–CycleEndDate range contains the date. WHERE b.ID IS NULL
            // keeps only days with no such cycle. For example, with one cycle covering days 1 to
            // 10, rows on day 5 and day 12 leave only day 12 in the sum.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT CAST(ISNULL(SUM(a.Income),0.00) AS DECIMAL(18,2)) total FROM MasIncomeDailyStatistics a ");
            strSql.Append("LEFT JOIN ADPPReceivable b ");
            strSql.Append("ON a.ADPlatformProviderID=b.ADPlatformProviderID ");
            strSql.Append("\tAND a.StatisticsDate>=b.CycleStartDate ");
            strSql.Append("\tAND a.StatisticsDate<=b.CycleEndDate ");
            // The provider ID is a long inserted into the SQL text. The filter sits in WHERE next
            // to b.ID IS NULL, so it applies after the join.
            strSql.Append(string.Format("WHERE b.ID IS NULL and a.ADPlatformProviderID={0} ",lADPlatformID));

            string iTotal = "0.00";
            // Runs through DbHelper instead of Meta.Query, which the other two income helpers use.
            // The result is read by the column alias "total", not by position.
            DataSet date = DbHelper.ExecuteDataSet(strSql.ToString());
            if (date != null && date.Tables.Count > 0)
            {
                if (date.Tables[0].Rows.Count > 0)
                {
                    // Formats the sum with N2 like GetDataFromDb, so "0.00" is returned both when
                    // no rows exist and when every day falls inside a cycle.
                    iTotal = string.Format("{0:N2}", date.Tables[0].Rows[0]["total"]);
                }
            }

            return iTotal;
        }

        #endregion

        #region 字段名
        /// <summary>取得收入日报表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up once, when the nested class is first used, from the table
            /// metadata built from the BindColumn attributes. Valid uses these fields as keys into
            /// Dirtys, and the Find and FindAll calls use them as query columns.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");
            public static readonly Field CompanyName = FindByName("CompanyName");
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");
            public static readonly Field Client = FindByName("Client");
            public static readonly Field ClientName = FindByName("ClientName");
            public static readonly Field DeviceType = FindByName("DeviceType");
            public static readonly Field DeviceName = FindByName("DeviceName");
            public static readonly Field AdSpaceType = FindByName("AdSpaceType");
            public static readonly Field AdSpaceTypeName = FindByName("AdSpaceTypeName");
            public static readonly Field RequestNum = FindByName("RequestNum");
            public static readonly Field ShowNum = FindByName("ShowNum");
            public static readonly Field ClickNum = FindByName("ClickNum");
            public static readonly Field PayMode = FindByName("PayMode");
            public static readonly Field PayModeName = FindByName("PayModeName");
            public static readonly Field AdPlatformPrice = FindByName("AdPlatformPrice");
            public static readonly Field Income = FindByName("Income");

            /// <summary>
            /// Routes every lookup through Meta.Table, so these names must match the column names
            /// declared in BindColumn exactly.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }

    /// <summary>收入日报表接口</summary>
    public partial interface IMasIncomeDailyStatistics
    {
        #region 属性
        /// <summary>主键ID(自增列)</summary>
        Int64 ID { get; set; }
        /// <summary>广告平台商ID</summary>
        Int64 ADPlatformProviderID { get; set; }
        /// <summary>广告平台商名称</summary>
        String CompanyName { get; set; }
        /// <summary>日期</summary>
        DateTime StatisticsDate { get; set; }
        /// <summary>系统（1：android 2：ios 3：wp）</summary>
        Int32 Client { get; set; }
        /// <summary>系统名称</summary>
        String ClientName { get; set; }
        /// <summary>设备类型（1：手机 2：平板）</summary>
        Int32 DeviceType { get; set; }
        /// <summary>设备名称</summary>
        String DeviceName { get; set; }
        /// <summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        Int32 AdSpaceType { get; set; }
        /// <summary>广告位类型名称（Banner、插屏、全屏）</summary>
        String AdSpaceTypeName { get; set; }
        /// <summary>请求数</summary>
        Int64 RequestNum { get; set; }
        /// <summary>展示数</summary>
        Int64 ShowNum { get; set; }
        /// <summary>点击数</summary>
        Int64 ClickNum { get; set; }
        /// <summary>结算方式（1：CPM 2：CPC）</summary>
        Int32 PayMode { get; set; }
        /// <summary>结算方式名称</summary>
        String PayModeName { get; set; }
        /// <summary>平台商价格</summary>
        Decimal AdPlatformPrice { get; set; }
        /// <summary>收入</summary>
        Decimal Income { get; set; }
        /// <summary>
        /// These interface members match the in-memory properties without BindColumn, so code using
        /// the interface sees the summary holders alongside the stored columns.
        /// </summary>
        Int32 YearNum { get; set; }
        String MonthNum { get; set; }
        Int64 MonthShowNum { get; set; }
        Int64 MonthRequestNum { get; set; }
        Int64 MonthClickNum { get; set; }
        Decimal MonthIncome { get; set; }
        Decimal Showincome { get; set; }
        Decimal Clickincome { get; set; }
        Int32 WeekNo { get; set; }
        DateTime DateWeekStart { get; set; }
        DateTime DateWeekEnd { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
