/*
 * Maps one row of the ADPPStatisticsOverView table on the MASPBiz SQL Server connection to an
 * XCode entity holding ad platform summary figures for a date range: request, show, click and
 * terminal counts plus show and click income. Typed properties notify through OnPropertyChanging
 * and OnPropertyChanged, while the string indexer converts and writes the same fields directly.
 * The nested _ class supplies the Field metadata that FindByID uses when choosing between a
 * database query and the entity cache by row count.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告平台统计概况</summary>
    [Serializable]
    [DataObject]
    [Description("广告平台统计概况")]
    [BindIndex("PK_ADPPSTATISTICSOVERVIEW", true, "ID")]
    [BindTable("ADPPStatisticsOverView", Description = "广告平台统计概况", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPPStatisticsOverView : BaseDalnoriaEntity<ADPPStatisticsOverView>, IADPPStatisticsOverView
    {
        #region 属性
        /// <summary>
        /// Identity primary key that FindByID matches against; the database assigns it on insert.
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
            // The field is written and OnPropertyChanged raised only when OnPropertyChanging
            // returns true, the same order every setter here uses.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Date range selector stored as an int code; nothing in this class restricts it to the
        /// listed values, so the indexer setter accepts any Int32, such as 9.
        /// </summary>
        private Int32 _DateType;
        /// <summary>日期类型(1：今日 2：昨日 3：本周 4：本月)</summary>
        [DisplayName("日期类型1：今日2：昨日3：本周4：本月")]
        [Description("日期类型(1：今日 2：昨日 3：本周 4：本月)")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "DateType", "日期类型(1：今日 2：昨日 3：本周 4：本月)", null, "int", 10, 0, false)]
        public virtual Int32 DateType
        {
            get { return _DateType; }
            set { if (OnPropertyChanging("DateType", value)) { _DateType = value; OnPropertyChanged("DateType"); } }
        }

        /// <summary>
        /// Each counter is a non-nullable bigint; through the indexer, a null value becomes 0 via
        /// Convert.ToInt64.
        /// </summary>
        private Int64 _ADRequestNum;
        /// <summary>广告请求数</summary>
        [DisplayName("广告请求数")]
        [Description("广告请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADRequestNum", "广告请求数", null, "bigint", 19, 0, false)]
        public virtual Int64 ADRequestNum
        {
            get { return _ADRequestNum; }
            set { if (OnPropertyChanging("ADRequestNum", value)) { _ADRequestNum = value; OnPropertyChanged("ADRequestNum"); } }
        }

        private Int64 _ADShowNum;
        /// <summary>广告展示数</summary>
        [DisplayName("广告展示数")]
        [Description("广告展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADShowNum", "广告展示数", null, "bigint", 19, 0, false)]
        public virtual Int64 ADShowNum
        {
            get { return _ADShowNum; }
            set { if (OnPropertyChanging("ADShowNum", value)) { _ADShowNum = value; OnPropertyChanged("ADShowNum"); } }
        }

        private Int64 _ADClickNum;
        /// <summary>广告点击数</summary>
        [DisplayName("广告点击数")]
        [Description("广告点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "ADClickNum", "广告点击数", null, "bigint", 19, 0, false)]
        public virtual Int64 ADClickNum
        {
            get { return _ADClickNum; }
            set { if (OnPropertyChanging("ADClickNum", value)) { _ADClickNum = value; OnPropertyChanged("ADClickNum"); } }
        }

        private Int64 _ADTerminalNum;
        /// <summary>广告终端数</summary>
        [DisplayName("广告终端数")]
        [Description("广告终端数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "ADTerminalNum", "广告终端数", null, "bigint", 19, 0, false)]
        public virtual Int64 ADTerminalNum
        {
            get { return _ADTerminalNum; }
            set { if (OnPropertyChanging("ADTerminalNum", value)) { _ADTerminalNum = value; OnPropertyChanged("ADTerminalNum"); } }
        }

        /// <summary>
        /// BindColumn gives a decimal with precision 18 and scale 5, so the column keeps five
        /// decimal places, while the C# Decimal field itself can carry more before saving.
        /// </summary>
        private Decimal _ShowInCome;
        /// <summary>展示收入</summary>
        [DisplayName("展示收入")]
        [Description("展示收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(7, "ShowInCome", "展示收入", null, "decimal", 18, 5, false)]
        public virtual Decimal ShowInCome
        {
            get { return _ShowInCome; }
            set { if (OnPropertyChanging("ShowInCome", value)) { _ShowInCome = value; OnPropertyChanged("ShowInCome"); } }
        }

        /// <summary>
        /// Stored separately from ShowInCome; this class has no total income column or property, so
        /// a total is the sum of the two.
        /// </summary>
        private Decimal _ClickInCome;
        /// <summary>点击收入</summary>
        [DisplayName("点击收入")]
        [Description("点击收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(8, "ClickInCome", "点击收入", null, "decimal", 18, 5, false)]
        public virtual Decimal ClickInCome
        {
            get { return _ClickInCome; }
            set { if (OnPropertyChanging("ClickInCome", value)) { _ClickInCome = value; OnPropertyChanged("ClickInCome"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            // Exact, case-sensitive name match returning the boxed backing field; unknown names go
            // to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "DateType": return _DateType;
                    case "ADRequestNum": return _ADRequestNum;
                    case "ADShowNum": return _ADShowNum;
                    case "ADClickNum": return _ADClickNum;
                    case "ADTerminalNum": return _ADTerminalNum;
                    case "ShowInCome": return _ShowInCome;
                    case "ClickInCome": return _ClickInCome;
                    default: return base[name];
                }
            }
            // Writes fields directly through Convert without change notices. Null gives 0 for
            // DateType, the counters and the incomes, while a non-numeric string such as "n/a"
            // throws FormatException.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "DateType": _DateType = Convert.ToInt32(value); break;
                    case "ADRequestNum": _ADRequestNum = Convert.ToInt64(value); break;
                    case "ADShowNum": _ADShowNum = Convert.ToInt64(value); break;
                    case "ADClickNum": _ADClickNum = Convert.ToInt64(value); break;
                    case "ADTerminalNum": _ADTerminalNum = Convert.ToInt64(value); break;
                    case "ShowInCome": _ShowInCome = Convert.ToDecimal(value); break;
                    case "ClickInCome": _ClickInCome = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告平台统计概况字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>日期类型(1：今日 2：昨日 3：本周 4：本月)</summary>
            public static readonly Field DateType = FindByName("DateType");

            ///<summary>广告请求数</summary>
            public static readonly Field ADRequestNum = FindByName("ADRequestNum");

            ///<summary>广告展示数</summary>
            public static readonly Field ADShowNum = FindByName("ADShowNum");

            ///<summary>广告点击数</summary>
            public static readonly Field ADClickNum = FindByName("ADClickNum");

            ///<summary>广告终端数</summary>
            public static readonly Field ADTerminalNum = FindByName("ADTerminalNum");

            ///<summary>展示收入</summary>
            public static readonly Field ShowInCome = FindByName("ShowInCome");

            ///<summary>点击收入</summary>
            public static readonly Field ClickInCome = FindByName("ClickInCome");

            /// <summary>
            /// Resolves each column's Field from Meta.Table once, when _ is first used; FindByID
            /// relies on _.ID from here.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPStatisticsOverView FindByID(Int64 id)
        {
            // The threshold is strictly above 5000 rows, compared with 1000 or more in
            // AdPPSdkVersionManage: at exactly 5000 rows the cache still answers, and at 5001 a
            // database query runs.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        private static String SearchWhere(String key)
        {
            // A null or empty key leaves the expression without conditions; otherwise
            // SearchWhereByKeys adds them, and the return relies on the expression's conversion to
            // String.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion
    }
}
