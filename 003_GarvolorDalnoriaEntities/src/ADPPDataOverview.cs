/*
 * Maps one row of the ADPPDataOverview table to an entity holding request, show, click and revenue
 * figures per SDK and platform type, and offers static queries over that table. Lookups by ID or
 * by provider read the entity cache while the table holds at most 5000 rows and query the database
 * above that. The two GetDataOverviewByWhere overloads first check the sort clause through
 * CheckOrder, then build a WHERE text from whichever filters are set, then run a count and a paged
 * fetch with that same condition. GetExportData builds its own SELECT and returns a DataTable, and
 * the nested _ class supplies the column Field objects that these query strings are formatted
 * from.
 */
using System;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using Garvolor.Framework.Common;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>数据概况</summary>
    [Serializable]
    [DataObject]
    [Description("数据概况")]
    [BindIndex("PK_ADPPDATAOVERVIEW", true, "ID")]
    [BindIndex("IX_ADPPDataOverview_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ADPPDataOverview", Description = "数据概况", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPPDataOverview : BaseDalnoriaEntity<ADPPDataOverview>, IADPPDataOverview
    {
        #region 属性
        /// <summary>
        /// Cached related provider, left out of serialization; the getter below fills it on demand.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // Loads at most once per entity: the Dirtys entry records that a lookup was tried,
                // so a provider ID with no matching row keeps returning null on later reads
                // without querying again. An ID of zero or less never queries.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Assigning here only replaces the cached object; it neither changes
            // ADPlatformProviderID nor removes the Dirtys mark.
            set { _ADPlatformProvider = value; }
        }

        [NonSerialized]
        private Adppsdk _SDKInfo;
        /// <summary>SDK信息</summary>
        [XmlIgnore]
        public Adppsdk SDKInfo
        {
            get
            {
                // Same lazy rule as ADPlatformProvider, keyed on Sdkid and the "SDKInfo" mark: one
                // lookup attempt, and none for ids of zero or less.
                if (_SDKInfo == null && Sdkid > 0 && !Dirtys.ContainsKey("SDKInfo"))
                {
                    _SDKInfo = Adppsdk.FindByID(Sdkid);
                    Dirtys["SDKInfo"] = true;
                }
                return _SDKInfo;
            }
            set { _SDKInfo = value; }
        }
        #endregion
        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPDataOverview FindByID(Int64 id)
        {
            // Meta.Count picks the source: with 4000 rows the match comes from the in-memory
            // entity list, with 6000 rows a database query by ID is issued instead.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPDataOverview> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Same 5000-row switch as FindByID; below it the filter runs over the cached entity
            // list, above it FindAll queries the table.
            if (Meta.Count > 5000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            else
                return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion
        #region 查询
        /// <summary>根据关键字搜索记录</summary>
        /// <param name="key">关键字</param>
        /// <returns>记录集</returns>
        private static String SearchWhere(String key)
        {
            // An empty key leaves the expression without conditions; otherwise SearchWhereByKeys
            // appends conditions to its builder, and the expression is returned through its
            // conversion to String.
            WhereExpression where = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);
            return where;
        }

        /// <summary>校验排序子句，只允许本表字段及asc/desc</summary>
        /// <param name="order">排序子句</param>
        /// <returns>排序子句</returns>
        private static String CheckOrder(String order)
        {
            // Null, empty or all-blank clauses are returned as given without any checks.
            if (String.IsNullOrEmpty(order) || order.Trim().Length == 0) return order;
            // Each comma-separated item must be a column name of this table, optionally in square
            // brackets, followed by nothing or by asc/desc in any letter case. Example:
            // "RequestNum desc, [ShowNum]" passes, while "RequestNum desc nulls" (three parts),
            // "Foo asc" (no such column) or a trailing comma (an empty item) throws
            // ArgumentException.
            foreach (var item in order.Split(','))
            {
                var parts = item.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2
                    || Meta.Table.FindByName(parts[0].Trim('[', ']')) == null
                    || (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("排序字段无效", "orderWhere");
            }
            // The validated text is returned exactly as passed in, spacing and brackets included.
            return order;
        }
        #endregion
        #region 扩展操作
        #endregion

        //取数据
        public static EntityList<ADPPDataOverview> GetDataOverviewByWhere(ref int totalCount, ref int totalPageCount, long adPlatformId, int sdkId, string systemTypeId, string orderWhere = null, int pageIndex = 1,
            int pageSize = 1)
        {
            // The sort clause is checked first, so an invalid one throws before any query is sent.
            orderWhere = CheckOrder(orderWhere);
            // Starting with the always-true 1=1 lets each optional filter below be appended as "
            // and ..." without tracking whether it is the first condition.
            var whereExpression = new StringBuilder(" 1=1 ");

            // Filters are independent: each is appended only when its value is positive, so a zero
            // means any provider, any SDK or any platform type.
            if (adPlatformId.SafeCastInt() > 0)
            {
                whereExpression.AppendFormat(" and {0}={1} ", _.ADPlatformProviderID, adPlatformId);
            }
            if (sdkId > 0)
            {
                whereExpression.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
            }
            if (systemTypeId.SafeCastInt() > 0)
            {
                whereExpression.AppendFormat(" and {0}={1} ", _.PlatformTypeID, systemTypeId.SafeCastInt());
            }

            // The count uses the same condition as the page fetch, with start and size both 0.
            totalCount = FindCount(whereExpression.ToString(), orderWhere, null, 0, 0);
            totalPageCount = GetPageCount(totalCount, pageSize);
            // Rows are skipped by (pageIndex - 1) * pageSize: pageIndex 3 with pageSize 20 skips
            // 40 rows and returns rows 41 to 60 in orderWhere order.
            return FindAll(whereExpression.ToString(), orderWhere, null, (pageIndex - 1) * pageSize, pageSize);
        }

        /// <summary>
        /// Same as the overload above, except that the SDK filter is a substring match on SDKName
        /// instead of an equality test on Sdkid.
        /// </summary>
        public static EntityList<ADPPDataOverview> GetDataOverviewByWhere(ref int totalCount, ref int totalPageCount, long adPlatformId, string sdkName, string systemTypeId, string orderWhere = null,
            int pageIndex = 1,
            int pageSize = 1)
        {
            orderWhere = CheckOrder(orderWhere);
            var whereExpression = new StringBuilder(" 1=1 ");

            if (adPlatformId.SafeCastInt() > 0)
            {
                whereExpression.AppendFormat(" and {0}={1} ", _.ADPlatformProviderID, adPlatformId);
            }
            if (!string.IsNullOrEmpty(sdkName))
            {
                // Single quotes in the name are doubled before it is placed inside the quoted LIKE
                // pattern: a'b becomes '%a''b%'.
                whereExpression.AppendFormat(" and {0} like '%{1}%' ", _.SDKName, sdkName.Replace("'", "''"));
            }
            if (systemTypeId.SafeCastInt() > 0)
            {
                whereExpression.AppendFormat(" and {0}={1} ", _.PlatformTypeID, systemTypeId.SafeCastInt());
            }

            totalCount = FindCount(whereExpression.ToString(), orderWhere, null, 0, 0);
            totalPageCount = GetPageCount(totalCount, pageSize);
            return FindAll(whereExpression.ToString(), orderWhere, null, (pageIndex - 1) * pageSize, pageSize);
        }

        /// <summary>
        /// Builds raw SQL whose column aliases serve as export headers, and returns rows as a
        /// DataTable instead of an entity list.
        /// </summary>
        public static DataTable GetExportData(long adPlatformId, long sdkId, int systemTypeId)
        {
            var sql = new StringBuilder();
            sql.Append(@" select SDKName 'SDK名称',
                                    SDKVersionNumber '版本号',
                                    PlatformTypeName '系统类型',
                                    RequestNum '请求数',
                                    ShowNum '展示数',
                                    ClickNum '点击数',
                                    CumulativeRevenue '累计收入(元)' 
                                    from ADPPDataOverview ");
            // Unlike the paged searches, the provider condition is always added and also opens the
            // WHERE clause that the later "and" filters extend; a provider ID of 0 is matched
            // literally rather than treated as no filter.
            sql.AppendFormat(" where {0}={1} ", _.ADPlatformProviderID, adPlatformId);

            if (sdkId > 0)
            {
                sql.AppendFormat(" and {0}={1} ", _.Sdkid, sdkId);
            }
            // systemTypeId arrives as an int here and is compared directly, whereas the paged
            // searches take it as a string.
            if (systemTypeId > 0)
            {
                sql.AppendFormat(" and {0}={1}  ", _.PlatformTypeID, systemTypeId);
            }

            // Only the first table of the query result is returned.
            return Meta.Query(sql.ToString()).Tables[0];
        }

        #region 字段
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // Property setters call OnPropertyChanging, and assign and raise OnPropertyChanged
            // only when it returns true; the indexer below writes the same fields without these
            // calls.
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

        private String _SDKName;
        /// <summary>SDK名称</summary>
        [DisplayName("SDK名称")]
        [Description("SDK名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "SDKName", "SDK名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String SDKName
        {
            get { return _SDKName; }
            set { if (OnPropertyChanging("SDKName", value)) { _SDKName = value; OnPropertyChanged("SDKName"); } }
        }

        private String _SDKVersionNumber;
        /// <summary>SDK版本号</summary>
        [DisplayName("SDK版本号")]
        [Description("SDK版本号")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(5, "SDKVersionNumber", "SDK版本号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SDKVersionNumber
        {
            get { return _SDKVersionNumber; }
            set { if (OnPropertyChanging("SDKVersionNumber", value)) { _SDKVersionNumber = value; OnPropertyChanged("SDKVersionNumber"); } }
        }

        private Int32 _PlatformTypeID;
        /// <summary>平台类型ID</summary>
        [DisplayName("平台类型ID")]
        [Description("平台类型ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "PlatformTypeID", "平台类型ID", null, "int", 10, 0, false)]
        public virtual Int32 PlatformTypeID
        {
            get { return _PlatformTypeID; }
            set { if (OnPropertyChanging("PlatformTypeID", value)) { _PlatformTypeID = value; OnPropertyChanged("PlatformTypeID"); } }
        }

        private String _PlatformTypeName;
        /// <summary>平台类型名称</summary>
        [DisplayName("平台类型名称")]
        [Description("平台类型名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(7, "PlatformTypeName", "平台类型名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String PlatformTypeName
        {
            get { return _PlatformTypeName; }
            set { if (OnPropertyChanging("PlatformTypeName", value)) { _PlatformTypeName = value; OnPropertyChanged("PlatformTypeName"); } }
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

        private Int64 _ShowNum;
        /// <summary>展示数</summary>
        [DisplayName("展示数")]
        [Description("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "ShowNum", "展示数", null, "bigint", 19, 0, false)]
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
        [BindColumn(10, "ClickNum", "点击数", null, "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        /// <summary>
        /// Bound as decimal with the BindColumn arguments 18 and 5.
        /// </summary>
        private Decimal _CumulativeRevenue;
        /// <summary>累计收入</summary>
        [DisplayName("累计收入")]
        [Description("累计收入")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(11, "CumulativeRevenue", "累计收入", null, "decimal", 18, 5, false)]
        public virtual Decimal CumulativeRevenue
        {
            get { return _CumulativeRevenue; }
            set { if (OnPropertyChanging("CumulativeRevenue", value)) { _CumulativeRevenue = value; OnPropertyChanged("CumulativeRevenue"); } }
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
                // Names are matched exactly and case-sensitively against the property names, so
                // "Sdkid" works but the column name "SDKID" falls through to the base indexer, as
                // any unknown name does.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "Sdkid": return _Sdkid;
                    case "SDKName": return _SDKName;
                    case "SDKVersionNumber": return _SDKVersionNumber;
                    case "PlatformTypeID": return _PlatformTypeID;
                    case "PlatformTypeName": return _PlatformTypeName;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "CumulativeRevenue": return _CumulativeRevenue;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields through Convert, skipping change
                // notification; Convert.ToInt64 of null gives 0, Convert.ToString of null gives an
                // empty string, and a value that cannot be converted throws.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "Sdkid": _Sdkid = Convert.ToInt64(value); break;
                    case "SDKName": _SDKName = Convert.ToString(value); break;
                    case "SDKVersionNumber": _SDKVersionNumber = Convert.ToString(value); break;
                    case "PlatformTypeID": _PlatformTypeID = Convert.ToInt32(value); break;
                    case "PlatformTypeName": _PlatformTypeName = Convert.ToString(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    case "CumulativeRevenue": _CumulativeRevenue = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得数据概况字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            ///<summary>SDKID</summary>
            public static readonly Field Sdkid = FindByName("Sdkid");

            ///<summary>SDK名称</summary>
            public static readonly Field SDKName = FindByName("SDKName");

            ///<summary>SDK版本号</summary>
            public static readonly Field SDKVersionNumber = FindByName("SDKVersionNumber");

            ///<summary>平台类型ID</summary>
            public static readonly Field PlatformTypeID = FindByName("PlatformTypeID");

            ///<summary>平台类型名称</summary>
            public static readonly Field PlatformTypeName = FindByName("PlatformTypeName");

            ///<summary>请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            ///<summary>展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            ///<summary>点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            ///<summary>累计收入</summary>
            public static readonly Field CumulativeRevenue = FindByName("CumulativeRevenue");

            /// <summary>
            /// Each Field above is resolved once, when the class's static fields initialize, by
            /// name lookup in Meta.Table; a name with no match leaves that Field null.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
