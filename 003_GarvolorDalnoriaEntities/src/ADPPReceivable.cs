/*
 * Maps rows of the ADPPReceivable table to entities and adds paged searches over them for the
 * XCode data layer. Each column is held in a private field that is reached three ways: a property
 * whose setter goes through the change hooks, the string indexer that reads and writes the field
 * directly, and a static Field entry in the nested _ class. The searches build SQL condition text
 * from the _ fields, count the matches to get a page count, and then fetch one page. The provider
 * lookups choose between the database and the entity cache by table size.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.ASS.Common;
using NewLife.Reflection;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 平台商打款记录
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("平台商打款记录")]
    [BindIndex("PK_ADPPRECEIVABLE", true, "ID")]
    [BindIndex("IX_ADPPReceivable_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ADPPReceivable", Description = "平台商打款记录", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPPReceivable : BaseDalnoriaEntity<ADPPReceivable>, IADPPReceivable
    {
        #region 父对象属性及方法

        #region
        /// <summary>广告平台商</summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // The provider is looked up at most once per instance: marking the
                // "ADPlatformProvider" key in Dirtys after the first attempt stops any later read
                // from querying again, even when the lookup returned null. An ID of zero or below
                // never triggers a lookup and yields null.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Assigning here replaces the cached provider without touching the Dirtys marker or
            // ADPlatformProviderID. If null is assigned before the first read, the getter will
            // still load the provider by ID; if null is assigned after that, it stays null.
            set { _ADPlatformProvider = value; }
        }
        #endregion
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPReceivable FindByID(Int64 id)
        {
            // Tables with more than 5000 rows are queried in the database. Smaller tables are
            // searched in the entity cache, so a table of 4,999 rows is served from memory and one
            // of 5,001 goes to SQL.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // Returns the first cached entity whose ID matches.
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商查找</summary>
        /// <param name="adplatformproviderid">广告平台商</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPReceivable> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 5000-row threshold as FindByID. Here the result is every record for
            // the provider rather than a single one.
            if (Meta.Count > 5000) return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion

        #region 扩展操作

        /// <summary>
        /// Builds a WHERE text from the WhereExpression, relying on its conversion to String. Key
        /// conditions are added through SearchWhereByKeys only when key is non-empty; otherwise the
        /// expression carries no key condition.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }

        /// <summary>
        /// 根据条件查询平台商打款记录详细
        /// </summary>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="totalMoney">合计金额</param>
        /// <param name="adplatformId">平台商Id</param>
        /// <param name="orderWhere">排序条件</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页容量</param>
        /// <returns>实体列表</returns>
        public static EntityList<ADPPReceivable> SearchReceivableByWhere(ref decimal totalMoney, ref int totalCount, ref int totalPageCount, long adplatformId,
            string orderWhere = null, int pageIndex = 1, int pageSize = 1)
        {
            // The condition is kept as text because it is used twice, once for the count and once
            // for the page fetch, so that both see the same rows.
            StringBuilder condition = new StringBuilder();
            // DeletionStateCode is a bit column, and comparing it to 0 keeps only rows whose
            // column description marks them as not deleted.
            condition.AppendFormat(" {0}={1} ", _.DeletionStateCode, 0);
            condition.AppendFormat(" and {0}={1} ", _.ADPlatformProviderID, adplatformId);
            // Passing 0 as the start row and 0 as the maximum counts every matching row, not just
            // one page. That total drives both totalCount and totalPageCount.
            totalCount = FindCount(condition.ToString(), null, null, 0, 0);
            totalPageCount = GetPageCount(totalCount, pageSize);

            // The sum is written as raw SQL against the ADPPReceivable table with the same two
            // conditions as the count. totalMoney therefore covers every matching record, not only
            // the rows on the returned page.
            var result = Meta.Query(string.Format("select sum({0}) from ADPPReceivable where {1}={2} and {3}={4}",
                _.PlayMoneyAmount,
                _.DeletionStateCode, 0,
                _.ADPlatformProviderID, adplatformId));

            // When the query returns no DataSet or no table, totalMoney keeps whatever value the
            // caller passed in, because it is a ref parameter.
            if (result != null && result.Tables.Count > 0)
            {
                // In SQL Server, SUM over no matching rows yields NULL, so the cell can be DBNull
                // here. 0m is the fallback argument handed to SafeCastDecimal for that case.
                totalMoney = result.Tables[0].Rows[0][0].SafeCastDecimal(0m);
            }

            // pageIndex is 1-based. With pageIndex 3 and pageSize 20 the fetch skips (3-1)*20 = 40
            // rows and returns up to 20, ordered by orderWhere when one is given.
            return FindAll(condition.ToString(), orderWhere, null, (pageIndex - 1) * pageSize, pageSize);
        }

        /// <summary>
        /// 根据条件查询平台商打款记录概要
        /// </summary>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="email">邮箱或者平台名</param>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">截止日期</param>
        /// <param name="orderWhere">排序条件</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页容量</param>
        /// <returns>实体列表</returns>
        public static EntityList<ADPPReceivable> SearchReceivableByWhere(ref int totalPageCount, string email, string startDate, string endDate, string orderWhere = null, int pageIndex = 1, int pageSize = 1)
        {
            // Starts from the same not-deleted filter as the provider overload. The same email
            // text is then matched as a substring of either the email account or the platform
            // name, both passed through SafeSql.
            StringBuilder condition = new StringBuilder();
            condition.AppendFormat(" {0}={1} ", _.DeletionStateCode, 0);
            if (!string.IsNullOrEmpty(email))
            {
                condition.AppendFormat(" and ({0} like '%{1}%' or {2} like '%{3}%' ) ",
                    _.EmailAccount, SafeSql(email),
                    _.PlatformName, SafeSql(email));
            }

            // Four cases: both dates give a BETWEEN range, only an end date gives an upper bound,
            // only a start date gives a lower bound, and neither adds no date filter at all. A
            // start date that SafeCastDateTime cannot convert falls back to seven days before now,
            // and an unconvertible end date falls back to now. For example, startDate "abc" with
            // an empty endDate filters PlayMoneyDate >= now minus seven days.
            if (!string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                // The parsed DateTime values are written into the SQL text in their default string
                // form, inside quotes.
                condition.AppendFormat(" and {0} between '{1}' and '{2}' ",
                    _.PlayMoneyDate, startDate.SafeCastDateTime(DateTime.Now.AddDays(-7)), endDate.SafeCastDateTime(DateTime.Now));
            }
            else if (string.IsNullOrEmpty(startDate) && !string.IsNullOrEmpty(endDate))
            {
                condition.AppendFormat(" and {0} <= '{1}' ",
                    _.PlayMoneyDate, endDate.SafeCastDateTime(DateTime.Now));
            }
            else if (!string.IsNullOrEmpty(startDate) && string.IsNullOrEmpty(endDate))
            {
                condition.AppendFormat(" and {0} >= '{1}' ",
                    _.PlayMoneyDate, startDate.SafeCastDateTime(DateTime.Now.AddDays(-7)));
            }

            // Unlike the provider overload, this one reports only the page count; the row count is
            // used here and then discarded. No sum is calculated either.
            totalPageCount = GetPageCount(FindCount(condition.ToString(), null, null, 0, 0), pageSize);
            // The fetch reuses the same condition text as the count, so the page count and the
            // returned rows agree. The offset is (pageIndex - 1) * pageSize, as in the provider
            // overload.
            return FindAll(condition.ToString(), orderWhere, null, (pageIndex - 1) * pageSize, pageSize);
        }
        #endregion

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
            // Every property setter follows this pattern. The value is stored only when
            // OnPropertyChanging returns true, and OnPropertyChanged is raised after the store, so
            // a rejected change leaves the field and the notifications untouched.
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

        private String _EmailAccount;
        /// <summary>邮箱账号</summary>
        [DisplayName("邮箱账号")]
        [Description("邮箱账号")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(3, "EmailAccount", "邮箱账号", null, "nvarchar(150)", 0, 0, true)]
        public virtual String EmailAccount
        {
            get { return _EmailAccount; }
            set { if (OnPropertyChanging("EmailAccount", value)) { _EmailAccount = value; OnPropertyChanged("EmailAccount"); } }
        }

        private String _PlatformName;
        /// <summary>平台名称</summary>
        [DisplayName("平台名称")]
        [Description("平台名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "PlatformName", "平台名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String PlatformName
        {
            get { return _PlatformName; }
            set { if (OnPropertyChanging("PlatformName", value)) { _PlatformName = value; OnPropertyChanged("PlatformName"); } }
        }

        private String _TransactionNumber;
        /// <summary>交易号</summary>
        [DisplayName("交易号")]
        [Description("交易号")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(5, "TransactionNumber", "交易号", null, "nvarchar(100)", 0, 0, true)]
        public virtual String TransactionNumber
        {
            get { return _TransactionNumber; }
            set { if (OnPropertyChanging("TransactionNumber", value)) { _TransactionNumber = value; OnPropertyChanged("TransactionNumber"); } }
        }

        private DateTime _PlayMoneyDate;
        /// <summary>打款日期</summary>
        [DisplayName("打款日期")]
        [Description("打款日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(6, "PlayMoneyDate", "打款日期", null, "datetime", 3, 0, false)]
        public virtual DateTime PlayMoneyDate
        {
            get { return _PlayMoneyDate; }
            set { if (OnPropertyChanging("PlayMoneyDate", value)) { _PlayMoneyDate = value; OnPropertyChanged("PlayMoneyDate"); } }
        }

        private Decimal _PlayMoneyAmount;
        /// <summary>打款金额</summary>
        [DisplayName("打款金额")]
        [Description("打款金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(7, "PlayMoneyAmount", "打款金额", null, "decimal", 18, 2, false)]
        public virtual Decimal PlayMoneyAmount
        {
            get { return _PlayMoneyAmount; }
            set { if (OnPropertyChanging("PlayMoneyAmount", value)) { _PlayMoneyAmount = value; OnPropertyChanged("PlayMoneyAmount"); } }
        }

        /// <summary>
        /// Stored as a bit column; both searches filter on the value 0.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", null, "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(9, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(11, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(12, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(13, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(14, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        private DateTime _CycleStartDate;
        [Description("")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(15, "CycleStartDate", "", "", "datetime", 3, 0, false)]
        public DateTime CycleStartDate
        {
            get { return _CycleStartDate; }
            set { if (OnPropertyChanging("CycleStartDate", value)) { _CycleStartDate = value; OnPropertyChanged("CycleStartDate"); } }
        }

        private DateTime _CycleEndDate;
        [Description("")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(16, "CycleEndDate", "", "", "datetime", 3, 0, false)]
        public DateTime CycleEndDate
        {
            get { return _CycleEndDate; }
            set { if (OnPropertyChanging("CycleEndDate", value)) { _CycleEndDate = value; OnPropertyChanged("CycleEndDate"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields directly, bypassing the properties. Names outside the
            // sixteen columns listed here fall through to the base entity's indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "EmailAccount": return _EmailAccount;
                    case "PlatformName": return _PlatformName;
                    case "TransactionNumber": return _TransactionNumber;
                    case "PlayMoneyDate": return _PlayMoneyDate;
                    case "PlayMoneyAmount": return _PlayMoneyAmount;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    case "CycleStartDate": return _CycleStartDate;
                    case "CycleEndDate": return _CycleEndDate;
                    default: return base[name];
                }
            }
            // Writes the backing fields directly through Convert, without OnPropertyChanging or
            // OnPropertyChanged, so unlike the property setters it raises no change hooks. A null
            // value becomes 0 for the Int64 and Decimal cases, false for the Boolean case and
            // DateTime.MinValue for the dates. Text that cannot be parsed, such as "abc" for ID,
            // makes Convert throw a FormatException. Names that are not listed are passed to the
            // base indexer.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "EmailAccount": _EmailAccount = Convert.ToString(value); break;
                    case "PlatformName": _PlatformName = Convert.ToString(value); break;
                    case "TransactionNumber": _TransactionNumber = Convert.ToString(value); break;
                    case "PlayMoneyDate": _PlayMoneyDate = Convert.ToDateTime(value); break;
                    case "PlayMoneyAmount": _PlayMoneyAmount = Convert.ToDecimal(value); break;
                    // Convert.ToBoolean accepts "True" and "False" strings and any numeric value,
                    // but it throws on a string such as "1".
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    case "CycleStartDate": _CycleStartDate = Convert.ToDateTime(value); break;
                    case "CycleEndDate": _CycleEndDate = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得平台商打款记录字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            ///<summary>邮箱账号</summary>
            public static readonly Field EmailAccount = FindByName("EmailAccount");

            ///<summary>平台名称</summary>
            public static readonly Field PlatformName = FindByName("PlatformName");

            ///<summary>交易号</summary>
            public static readonly Field TransactionNumber = FindByName("TransactionNumber");

            ///<summary>打款日期</summary>
            public static readonly Field PlayMoneyDate = FindByName("PlayMoneyDate");

            ///<summary>打款金额</summary>
            public static readonly Field PlayMoneyAmount = FindByName("PlayMoneyAmount");

            ///<summary>是否删除(0：未删除 1：已删除)</summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

            ///<summary>创建时间</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");

            ///<summary>创建者ID</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");

            ///<summary>创建者名称</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");

            ///<summary>修改时间</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            ///<summary>修改者ID</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            ///<summary>修改者名称</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Like the other entries, this one is resolved from the table metadata when the nested
            /// class is first initialised; it has no summary because its column description is
            /// empty.
            /// </summary>
            public static readonly Field CycleStartDate = FindByName("CycleStartDate");

            public static readonly Field CycleEndDate = FindByName("CycleEndDate");

            /// <summary>
            /// Each static field above is resolved once, from Meta.Table, when the nested class is
            /// first initialised. The names passed in must match the column names bound by the
            /// BindColumn attributes on the properties.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
