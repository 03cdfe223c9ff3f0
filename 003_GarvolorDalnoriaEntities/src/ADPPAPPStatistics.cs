/*
 * Defines the entity for per-app advertising statistics rows, mapped by XCode attributes onto a
 * SQL Server table, with lookups and two report queries. Lookups by ID or provider ID read the
 * in-memory entity cache for small tables and query the database for large ones.
 * SearchADPPAPPStatisticsByWhere builds one SQL statement that sums the counts per app, provider
 * and day, and materialises the result as entities. GetExportData runs a similar filtered query
 * into a DataTable and adds a totals row for export. The indexer and the nested `_` class give
 * name-based access to the same ten fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using NewLife.Reflection;
using System.Web;
using Garvolor.Dalnoria.Entities;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
using System.Data;
using System.Globalization;
using System.Text;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>应用数据APP统计报表</summary>
    [Serializable]
    [DataObject]
    [Description("应用数据APP统计报表")]
    [BindIndex("PK_ADPPAPPSTATISTICS", true, "ID")]
    [BindIndex("IX_ADPPAPPStatistics_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ADPPAPPStatistics", Description = "应用数据APP统计报表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPPAPPStatistics : BaseDalnoriaEntity<ADPPAPPStatistics>, IADPPAPPStatistics
    {
        #region 对象操作

        /// <summary>
        /// Holds the related provider once it has been loaded. The getter only looks it up when the
        /// ID is positive and "ADPlatformProvider" is not yet a key in Dirtys. It then sets that
        /// key after the lookup, so a lookup that returns null is not repeated on later reads. A
        /// value assigned through the setter is returned as is.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider { get { if(_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider")) { _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID); Dirtys["ADPlatformProvider"] = true; } return _ADPlatformProvider; } set { _ADPlatformProvider = value; } }

        /// <summary>根据ID查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPAPPStatistics FindByID(Int64 id)
        {
            // When the table holds more than 5000 rows the lookup goes to the database. Otherwise
            // it searches the entities already held in Meta.Cache. Callers get the same kind of
            // result either way.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商ID查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPAPPStatistics> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 5000-row switch as FindByID. A provider with no rows gets whatever
            // FindAll or the cache returns for no match.
            if (Meta.Count > 5000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// Builds a WHERE text from a search key and returns the WhereExpression through its
        /// conversion to String.
        /// </summary>
        private static String SearchWhere(String key)
        {
            //构造条件
            var exp = new WhereExpression();
            // An empty or null key adds no conditions, so the expression stays empty.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }


        /// <summary>
        /// 获取渠道数据
        /// </summary>
        /// <param name="adplatformId"></param>
        /// <param name="sdkId"></param>
        /// <param name="date"></param>
        /// <param name="orderWhere"></param>
        /// <returns></returns>
        public static EntityList<ADPPAPPStatistics> SearchADPPAPPStatisticsByWhere(long adplatformId,long sdkId,string date,
            string orderWhere=null)
        {
            StringBuilder sb = new StringBuilder();
            // ID and SDKID are selected as the literal 0 so each grouped row still fills every
            // column the entity maps. StatisticsDate is converted with style 23, which gives
            // yyyy-mm-dd text. The trailing "where 1=1" lets every later filter start with " and
            // ".
            sb.AppendFormat(@"select 0 'ID',
                                ADPlatformProviderID,
                                0 'SDKID',
                                CONVERT(varchar,StatisticsDate,23) 'StatisticsDate',
                                 ApplicationKey,
                                 ApplicationName,
                                 SUM(ShowNum) 'ShowNum',
                                 SUM(RequestNum) 'RequestNum',
                                 SUM(ClickNum) 'ClickNum',
                                 SUM(UserNum) 'UserNum'
                                from ADPPAPPStatistics where 1=1 ");
            
            // The SDK filter is nested inside the provider check, so sdkId is only applied when
            // adplatformId is greater than 0. A zero provider ID leaves both filters out and
            // covers all providers.
            if (adplatformId > 0)
            {
                sb.AppendFormat(" and {0}={1} ", ADPPAPPStatistics._.ADPlatformProviderID,
                    SafeCast.SafeCastLong(adplatformId));

                if(sdkId>0)
                {
                    sb.AppendFormat(" and {0}={1} ", ADPPAPPStatistics._.Sdkid,
                    sdkId);
                }
            }

            // An empty or null date skips the day filter entirely. Otherwise the string goes
            // through SafeCast.SafeCastDateTime with today's date as its second argument. It is
            // then formatted as yyyy-MM-dd to match the style-23 text on the column side.
            if(!string.IsNullOrEmpty(date))
            sb.AppendFormat(" and convert(varchar,{0},23)='{1}' ",
                ADPPAPPStatistics._.StatisticsDate, SafeCast.SafeCastDateTime(date, DateTime.Now.Date).ToString("yyyy-MM-dd"));

            // Rows that share app key, app name, provider and day collapse into one. For example,
            // two SDK rows for the same app and day with ShowNum 10 and 15 become one entity with
            // ShowNum 25, ID 0 and SDKID 0. The orderWhere parameter is not used in the statement.
            sb.AppendFormat(" group by ApplicationKey,ApplicationName,ADPlatformProviderID,CONVERT(varchar,StatisticsDate,23)");
            // The complete statement is handed to FindAll, which maps the result columns onto
            // entity properties by name.
            return FindAll(sb.ToString());
        }

        /// <summary>
        /// 为导出准备数据
        /// </summary>
        /// <param name="adPlatformId"></param>
        /// <param name="sdkId"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DataTable GetExportData(long adPlatformId,long sdkId,DateTime date)
        {
            // Unlike the search method, this query does not group. Each stored row becomes one
            // export line, with the Chinese column aliases used as headers.
            StringBuilder sb = new StringBuilder();

            // Style 102 renders the date as yyyy.mm.dd for display. The filter below still
            // compares against style 23.
            sb.Append(@"select 
                                    CONVERT(varchar,StatisticsDate,102) '日期',
                                    ApplicationName '应用名称',
                                    ShowNum '展示数(次)',
                                    ClickNum '点击数(次)',
                                    UserNum '用户数(个)'
                                    from ADPPAPPStatistics a
                                    where ");
            // The provider condition is always added, even for 0, so this query never spans all
            // providers.
            sb.AppendFormat(" a.{0}={1} ", ADPPAPPStatistics._.ADPlatformProviderID, adPlatformId);
            if (sdkId > 0)
            {
                sb.AppendFormat(" and {0}={1} ", ADPPAPPStatistics._.Sdkid, sdkId);
            }

            // InvariantCulture keeps the yyyy-MM-dd text independent of the current thread
            // culture.
            sb.AppendFormat(" and convert(varchar,{0},23)='{1}' ", ADPPAPPStatistics._.StatisticsDate, date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));

            // Only the first result set of the query is used.
            var table = Meta.Query(sb.ToString()).Tables[0];
            // Appends a summary row after the data rows. Its first column holds the label and its
            // second a blank. The three count columns hold sums over the data rows, computed
            // before the summary row is added. For example, data rows with 展示数 3 and 4 give 7 in
            // the summary.
            var dr = table.NewRow();
            dr[0] = "小结";
            dr[1] = " ";
            // The column names sit inside brackets because they contain parentheses, which
            // DataTable.Compute would otherwise read as expression syntax.
            dr[2] = table.Compute("SUM([展示数(次)])", "");
            dr[3] = table.Compute("SUM([点击数(次)])", "");
            dr[4] = table.Compute("SUM([用户数(个)])", "");
            table.Rows.Add(dr);

            return table;
        }

        #endregion

        #region 属性
        /// <summary>
        /// Each backing field matches one mapped column. BindColumn gives its position, database
        /// name and SQL type; bigint, datetime and nvarchar(100) appear in this class.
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
            // The new value is stored only when OnPropertyChanging returns true. OnPropertyChanged
            // runs after the store, and every mapped property below follows the same pattern.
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

        /// <summary>
        /// The property is named Sdkid but bound to the column SDKID. SQL text built from `_.Sdkid`
        /// therefore depends on the field object producing the column name.
        /// </summary>
        private Int64 _Sdkid;
        /// <summary>SDKID</summary>
        [DisplayName("SDKID")]
        [Description("SDKID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "SDKID", "SDKID", null, "bigint", 19, 0, false)]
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

        /// <summary>
        /// ApplicationKey and ApplicationName are the only nullable columns, and the SQL sorts rows
        /// by them.
        /// </summary>
        private String _ApplicationKey;
        /// <summary>应用key</summary>
        [DisplayName("应用key")]
        [Description("应用key")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(5, "ApplicationKey", "应用key", null, "nvarchar(100)", 0, 0, true)]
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
        [BindColumn(6, "ApplicationName", "应用名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ApplicationName
        {
            get { return _ApplicationName; }
            set { if (OnPropertyChanging("ApplicationName", value)) { _ApplicationName = value; OnPropertyChanged("ApplicationName"); } }
        }

        private Int64 _ShowNum;
        /// <summary>展示数</summary>
        [DisplayName("展示数")]
        [Description("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(7, "ShowNum", "展示数", null, "bigint", 19, 0, false)]
        public virtual Int64 ShowNum
        {
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }

        private Int64 _RequestNum;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(8, "RequestNum", "请求数", null, "bigint", 19, 0, false)]
        public virtual Int64 RequestNum
        {
            get { return _RequestNum; }
            set { if (OnPropertyChanging("RequestNum", value)) { _RequestNum = value; OnPropertyChanged("RequestNum"); } }
        }

        private Int64 _ClickNum;
        /// <summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "ClickNum", "点击数", null, "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        private Int64 _UserNum;
        /// <summary>用户数</summary>
        [DisplayName("用户数")]
        [Description("用户数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "UserNum", "用户数", null, "bigint", 19, 0, false)]
        public virtual Int64 UserNum
        {
            get { return _UserNum; }
            set { if (OnPropertyChanging("UserNum", value)) { _UserNum = value; OnPropertyChanged("UserNum"); } }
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
                // Keys are property names, not column names, so "Sdkid" matches here and "SDKID"
                // falls through to the base indexer.
                switch (name)
                {
                    case "ID" : return _ID;
                    case "ADPlatformProviderID" : return _ADPlatformProviderID;
                    case "Sdkid" : return _Sdkid;
                    case "StatisticsDate" : return _StatisticsDate;
                    case "ApplicationKey" : return _ApplicationKey;
                    case "ApplicationName" : return _ApplicationName;
                    case "ShowNum" : return _ShowNum;
                    case "RequestNum" : return _RequestNum;
                    case "ClickNum" : return _ClickNum;
                    case "UserNum" : return _UserNum;
                    default: return base[name];
                }
            }
            // Assignments here write the backing fields directly. They skip OnPropertyChanging and
            // OnPropertyChanged, so no change notification is raised. Convert.ToInt64 and
            // Convert.ToDateTime throw for text they cannot parse.
            set
            {
                switch (name)
                {
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID" : _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "Sdkid" : _Sdkid = Convert.ToInt64(value); break;
                    case "StatisticsDate" : _StatisticsDate = Convert.ToDateTime(value); break;
                    case "ApplicationKey" : _ApplicationKey = Convert.ToString(value); break;
                    case "ApplicationName" : _ApplicationName = Convert.ToString(value); break;
                    case "ShowNum" : _ShowNum = Convert.ToInt64(value); break;
                    case "RequestNum" : _RequestNum = Convert.ToInt64(value); break;
                    case "ClickNum" : _ClickNum = Convert.ToInt64(value); break;
                    case "UserNum" : _UserNum = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得应用数据APP统计报表字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            ///<summary>SDKID</summary>
            public static readonly Field Sdkid = FindByName("Sdkid");

            ///<summary>日期</summary>
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");

            ///<summary>应用key</summary>
            public static readonly Field ApplicationKey = FindByName("ApplicationKey");

            ///<summary>应用名称</summary>
            public static readonly Field ApplicationName = FindByName("ApplicationName");

            ///<summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            ///<summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            ///<summary>点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            ///<summary>用户数</summary>
            public static readonly Field UserNum = FindByName("UserNum");

            /// <summary>
            /// Resolves each static Field by property name from the table metadata when the nested
            /// class is first used. The query builders above pass these Field objects into SQL
            /// text.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
