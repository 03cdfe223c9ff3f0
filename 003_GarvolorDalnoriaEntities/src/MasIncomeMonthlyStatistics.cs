/*
 * Maps one row of the MasIncomeMonthlyStatistics table on the MASPBiz SQL Server connection to an
 * XCode entity. Each row holds per-provider request, show and click counts and income for a year
 * and month, both kept as short strings. It uses change-tracked properties, a direct-field string
 * indexer, Income rounding in Valid, a lazily loaded provider and finders that switch between
 * cache and query at 1000 rows. GetNearestYearTrendData bypasses the entity by running a stored
 * procedure and flattening its first result table into two comma-separated strings for an axis and
 * an income series.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;

using NewLife;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.Entities;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>收入年月报表</summary>
    [Serializable]
    [DataObject]
    [Description("收入年月报表")]
    [BindIndex("PK_MASINCOMEMONTHLYSTATISTICS", true, "ID")]
    [BindIndex("IX_MasIncomeMonthlyStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("MasIncomeMonthlyStatistics",Description="收入年月报表", ConnName="MASPBiz", DbType=DatabaseType.SqlServer)]
    public class MasIncomeMonthlyStatistics : BaseDalnoriaEntity<MasIncomeMonthlyStatistics>, IMasIncomeMonthlyStatistics
    {
        #region 对象操作
        /// <summary>验证数据
        /// 通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // 这里验证参数范围，建议抛出参数异常，指定参数名，前端用户界面可以捕获参数异常并聚焦到对应的参数输入框
            base.Valid(isNew);
            // Only Income is rounded here. The 5 places match its decimal(18,5) column, so
            // 2.000004 becomes 2.00000, and an Income that has not changed since load is left
            // alone.
            if (Dirtys[_.Income]) Income = Math.Round(Income,5);
        }
        /// <summary>
        /// Holds the related provider once fetched. It is kept out of binary serialization of this
        /// entity.
        /// </summary>
        [NonSerialized]
        ADPlatformProvider _ADPlatformProvider;

        ///<summary>广告平台（开发者模块），关联表的数据对象</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // The lookup runs at most once while the "ADPlatformProvider" Dirtys key is
                // present. A missing provider keeps returning null without a new query, and an ID
                // of 0 or below never queries.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Assigning here replaces only the cached object. ADPlatformProviderID and the Dirtys
            // marker are left unchanged.
            set { _ADPlatformProvider = value; }
        }
        #endregion
      
        /// <summary>根据ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasIncomeMonthlyStatistics FindByID(Int64 id)
        {
            // With fewer than 1000 rows, the ID is searched in the in-memory entity cache. At 1000
            // rows or more, a database query on ID is run.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>广告平台商ID</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MasIncomeMonthlyStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // This uses the same 1000-row switch. The cached branch filters the in-memory list,
            // and the other branch queries the indexed ADPlatformProviderID column.
            if (Meta.Count >= 1000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }

        #region Helper
        /// <summary>构造查询条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Keyword conditions are added only for a non-empty key. The expression is returned as
            // its String form.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 扩展查询
        /// <summary>获取最近一年的收入趋势数据</summary>
        /// <param name="lADPlatformID">广告平台商ID</param>
        /// <returns>第一项为横轴，第二项为收入，均以逗号分隔</returns>
        public static String[] GetNearestYearTrendData(Int64 lADPlatformID)
        {
            // Both strings start empty, so a null DataSet or one with no tables returns two empty
            // strings rather than null.
            var xAxis = "";
            var yIncome = "";
            // The provider ID is formatted into the EXEC text as a number, and only the first
            // result table is read. That table must contain xAs and yIncome columns, because
            // DataRow throws for a column name it lacks.
            DataSet ds = DbHelper.ExecuteDataSet(String.Format("Exec [Pro_GetNearestYearTrendData] @adppID={0} ", lADPlatformID));
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each value is trimmed and followed by a comma. For example, rows
                    // ("01","5.2") and ("02","7") build "01,02," and "5.2,7,", and the TrimEnd
                    // calls then drop the last comma. A NULL cell adds an empty item.
                    xAxis += dr["xAs"].ToString().Trim() + ",";
                    yIncome += dr["yIncome"].ToString().Trim() + ",";
                }
                xAxis = xAxis.TrimEnd(',');
                yIncome = yIncome.TrimEnd(',');
            }
            // Index 0 holds the axis labels and index 1 the income values, both in the row order
            // the procedure returns.
            return new String[] { xAxis, yIncome };
        }
        #endregion

        #region IMasIncomeMonthlyStatistics Members
        /// <summary>
        /// The columns from here follow BindColumn order. Each setter assigns only when
        /// OnPropertyChanging allows it, then raises OnPropertyChanged.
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
        /// Years and Months are varchar(4) and varchar(2), so comparing or sorting them is textual.
        /// For example, "9" sorts after "10" unless months are zero-padded.
        /// </summary>
        private String _Years;
        /// <summary>年份</summary>
        [DisplayName("年份")]
        [Description("年份")]
        [DataObjectField(false, false, false, 4)]
        [BindColumn(4, "Years", "年份", null, "varchar(4)", 0, 0, false)]
        public virtual String Years
        {
            get { return _Years; }
            set { if (OnPropertyChanging("Years", value)) { _Years = value; OnPropertyChanged("Years"); } }
        }

        private String _Months;
        /// <summary>月份</summary>
        [DisplayName("月份")]
        [Description("月份")]
        [DataObjectField(false, false, false, 2)]
        [BindColumn(5, "Months", "月份", null, "varchar(2)", 0, 0, false)]
        public virtual String Months
        {
            get { return _Months; }
            set { if (OnPropertyChanging("Months", value)) { _Months = value; OnPropertyChanged("Months"); } }
        }

        /// <summary>
        /// The three counters are bigint with a database default of "0".
        /// </summary>
        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "RequestNum", "请求数", "0", "bigint", 19, 0, false)]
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
        [BindColumn(7, "ShowNum", "展示数", "0", "bigint", 19, 0, false)]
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
        [BindColumn(8, "ClickNum", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        /// <summary>
        /// This is decimal(18,5) with a database default of "0.0". This scale is what Valid rounds
        /// to.
        /// </summary>
        private Decimal _Income;
        /// <summary>收入</summary>
        [DisplayName("收入")]
        [Description("收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(9, "Income", "收入", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal Income
        {
            get { return _Income; }
            set { if (OnPropertyChanging("Income", value)) { _Income = value; OnPropertyChanged("Income"); } }
        }
        #endregion

        #region 获取字段
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损失
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // The getter returns the raw backing fields. Any other name goes to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "CompanyName": return _CompanyName;
                    case "Years": return _Years;
                    case "Months": return _Months;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "Income": return _Income;
                    default: return base[name];
                }
            }
            // Writes bypass the change events and convert values with Convert. Null becomes 0 or
            // an empty string, and DBNull throws for the numeric columns.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "CompanyName": _CompanyName = Convert.ToString(value); break;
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
        /// <summary>取得收入年月报表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            /// <summary>广告平台商名称</summary>
            public static readonly Field CompanyName = FindByName("CompanyName");

            /// <summary>年份</summary>
            public static readonly Field Years = FindByName("Years");

            /// <summary>月份</summary>
            public static readonly Field Months = FindByName("Months");

            /// <summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            /// <summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            /// <summary>点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            /// <summary>收入</summary>
            public static readonly Field Income = FindByName("Income");

            /// <summary>
            /// Each handle is resolved once, on first use of _, from Meta.Table's column metadata.
            /// Valid and the finders use these handles as column keys.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
