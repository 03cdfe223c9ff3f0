/*
 * Maps one row of the SDK monthly report table to typed properties for XCode, which handles
 * loading, caching and saving through the base entity. Each property setter goes through
 * OnPropertyChanging/OnPropertyChanged so the base class can track which fields changed, while the
 * string indexer writes backing fields directly and skips that path. Valid runs before persistence
 * and normalises Income to the column's scale. The static finders switch between a database query
 * and the in-memory entity cache based on Meta.Count, and they build conditions from the nested _
 * class, whose Field objects are resolved by column name from Meta.Table.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>SDK年月报表</summary>
    [Serializable]
    [DataObject]
    [Description("SDK年月报表")]
    [BindIndex("PK_MASSDKMONTHLYSTATISTICS", true, "ID")]
    [BindIndex("IX_MasSdkMonthlyStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("MasSdkMonthlyStatistics", Description = "SDK年月报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class MasSdkMonthlyStatistics : BaseDalnoriaEntity<MasSdkMonthlyStatistics>, IMasSdkMonthlyStatistics
    {
        #region 对象操作
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。建议重载者调用基类的抽象验证</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // 这里验证参数范围，建议抛出参数异常，指定参数名，前端用户界面可以捕获参数异常并聚焦到对应的参数输入框
            base.Valid(isNew);
            // Rounds only when Income is flagged dirty, to 5 places to match the decimal(18,5)
            // column, e.g. 12.3456789 becomes 12.34568. Math.Round defaults to rounding midpoints
            // to even, so 0.000005 becomes 0.00000. This runs after base.Valid, so the base
            // validation sees the unrounded value.
            if(Dirtys["Income"])Income = Math.Round(Income, 5);
        }
        #endregion

        #region 扩展属性
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // Loads the provider at most once. It needs an empty cache field, a positive
                // ADPlatformProviderID and no "ADPlatformProvider" key in Dirtys. With an ID of 0
                // or less, the getter returns null without querying.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    // Records that the lookup was tried, so later reads skip FindByID even when it
                    // returned null and the field is still empty.
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Replaces only the cached object. ADPlatformProviderID and the Dirtys marker are left
            // alone, so the two can disagree until one of them is set to match.
            set { _ADPlatformProvider = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasSdkMonthlyStatistics FindByID(Int64 id)
        {
            // When Meta.Count reports 1000 or more, this queries the database by ID. Below that,
            // it searches the cached list of all entities. A missing ID gives whatever the chosen
            // path returns for no match.
            if (Meta.Count >= 1000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商ID查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MasSdkMonthlyStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 1000 threshold as FindByID. Above it, the list comes from FindAll on
            // the database; below it, the cached entities are filtered in memory.
            if (Meta.Count >= 1000) return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }

        /// <summary>
        /// An empty or null key leaves the expression without conditions. Otherwise the key is
        /// handed to SearchWhereByKeys to add conditions to the builder. The return relies on
        /// WhereExpression converting to String.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// The backing field for the primary key. DataObjectField(true, true, …) marks it as both
        /// key and identity, so the database assigns it on insert.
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
            // OnPropertyChanging can refuse the change. Only when it returns true is the field
            // assigned and OnPropertyChanged raised. Every mapped property below follows this
            // pattern.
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
        /// Holds a numeric system code, whose meanings are given in the column description. Nothing
        /// here derives ClientName from Client or keeps the two consistent.
        /// </summary>
        private Int32 _Client;
        /// <summary>系统（1：android 2：ios 3：wp）</summary>
        [DisplayName("系统1：android2：ios3：wp")]
        [Description("系统（1：android 2：ios 3：wp）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "Client", "系统（1：android 2：ios 3：wp）", null, "int", 10, 0, false)]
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
        [BindColumn(5, "ClientName", "系统名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ClientName
        {
            get { return _ClientName; }
            set { if (OnPropertyChanging("ClientName", value)) { _ClientName = value; OnPropertyChanged("ClientName"); } }
        }

        private String _SDKVersionNumber;
        /// <summary>SDK版本号</summary>
        [DisplayName("SDK版本号")]
        [Description("SDK版本号")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(6, "SDKVersionNumber", "SDK版本号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SDKVersionNumber
        {
            get { return _SDKVersionNumber; }
            set { if (OnPropertyChanging("SDKVersionNumber", value)) { _SDKVersionNumber = value; OnPropertyChanged("SDKVersionNumber"); } }
        }

        /// <summary>
        /// The year is stored as text (varchar(4)), so any sorting or comparing on this column is
        /// by characters, not by number.
        /// </summary>
        private String _Years;
        /// <summary>年份</summary>
        [DisplayName("年份")]
        [Description("年份")]
        [DataObjectField(false, false, false, 4)]
        [BindColumn(7, "Years", "年份", null, "varchar(4)", 0, 0, false)]
        public virtual String Years
        {
            get { return _Years; }
            set { if (OnPropertyChanging("Years", value)) { _Years = value; OnPropertyChanged("Years"); } }
        }

        /// <summary>
        /// The month is text in varchar(2). Nothing here pads it, so "9" and "09" are different
        /// values, and "10" sorts before "9".
        /// </summary>
        private String _Months;
        /// <summary>月份</summary>
        [DisplayName("月份")]
        [Description("月份")]
        [DataObjectField(false, false, false, 2)]
        [BindColumn(8, "Months", "月份", null, "varchar(2)", 0, 0, false)]
        public virtual String Months
        {
            get { return _Months; }
            set { if (OnPropertyChanging("Months", value)) { _Months = value; OnPropertyChanged("Months"); } }
        }

        /// <summary>
        /// The column default is "0" per BindColumn. This holds for the request, show and click
        /// counters, which are all bigint.
        /// </summary>
        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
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
        [BindColumn(10, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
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
        [BindColumn(11, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        /// <summary>
        /// The column is decimal(18,5) with default "0.0". Valid rounds the value to that scale
        /// before saving when it has changed.
        /// </summary>
        private Decimal _Income;
        /// <summary>收入</summary>
        [DisplayName("收入")]
        [Description("收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(12, "Income", "收入", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal Income
        {
            get { return _Income; }
            set { if (OnPropertyChanging("Income", value)) { _Income = value; OnPropertyChanged("Income"); } }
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
                // Returns backing fields by exact, case-sensitive column name. Any other name goes
                // to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "CompanyName": return _CompanyName;
                    case "Client": return _Client;
                    case "ClientName": return _ClientName;
                    case "SDKVersionNumber": return _SDKVersionNumber;
                    case "Years": return _Years;
                    case "Months": return _Months;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "Income": return _Income;
                    default: return base[name];
                }
            }
            set
            {
                // Assigns backing fields directly with Convert, so these cases skip
                // OnPropertyChanging/OnPropertyChanged and the change tracking they feed.
                // Convert.ToInt64(null) yields 0 and Convert.ToString(null) yields an empty
                // string; text that cannot be parsed throws. Unknown names are handed to the base
                // indexer.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "CompanyName": _CompanyName = Convert.ToString(value); break;
                    case "Client": _Client = Convert.ToInt32(value); break;
                    case "ClientName": _ClientName = Convert.ToString(value); break;
                    case "SDKVersionNumber": _SDKVersionNumber = Convert.ToString(value); break;
                    case "Years": _Years = Convert.ToString(value); break;
                    case "Months": _Months = Convert.ToString(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    case "Income": _Income = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得SDK年月报表字段信息的快捷方式</summary>
        public class _
        {
            #region 字段名
            /// <summary>
            /// Each static Field below is resolved once, when _ is first used, by looking up its
            /// column name in Meta.Table. The names must match the BindColumn names above, and the
            /// results are used as query conditions in FindByID and FindAllByADPlatformProviderID.
            /// </summary>
            private static Field FindByName(String name) => Meta.Table.FindByName(name);

            #region 主键ID(自增列)
            /// <summary>主键ID(自增列)</summary>
            public readonly static Field ID = FindByName("ID");

            #endregion
            #region 广告平台商ID
            /// <summary>广告平台商ID</summary>
            public readonly static Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            #endregion
            #region 广告平台商名称
            /// <summary>广告平台商名称</summary>
            public readonly static Field CompanyName = FindByName("CompanyName");

            #endregion
            #region 系统（1：android 2：ios 3：wp）
            /// <summary>系统（1：android 2：ios 3：wp）</summary>
            public readonly static Field Client = FindByName("Client");

            #endregion
            #region 系统名称
            /// <summary>系统名称</summary>
            public readonly static Field ClientName = FindByName("ClientName");

            #endregion
            #region SDK版本号
            /// <summary>SDK版本号</summary>
            public readonly static Field SDKVersionNumber = FindByName("SDKVersionNumber");

            #endregion
            #region 年份
            /// <summary>年份</summary>
            public readonly static Field Years = FindByName("Years");

            #endregion
            #region 月份
            /// <summary>月份</summary>
            public readonly static Field Months = FindByName("Months");

            #endregion
            #region 请求数
            /// <summary>请求数</summary>
            public readonly static Field RequestNum = FindByName("RequestNum");

            #endregion
            #region 展示数
            /// <summary>展示数</summary>
            public readonly static Field ShowNum = FindByName("ShowNum");

            #endregion
            #region 点击数
            /// <summary>点击数</summary>
            public readonly static Field ClickNum = FindByName("ClickNum");
            #endregion
            #region 收入
            /// <summary>收入</summary>
            public readonly static Field Income = FindByName("Income");

            #endregion
            #endregion
        }
        #endregion
    }
}
