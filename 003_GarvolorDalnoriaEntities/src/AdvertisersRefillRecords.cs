/*
 * Maps rows of the AdvertisersRefillRecords table to an XCode entity and adds the lookups and
 * checks other code runs against it. The static finders search the in-memory entity cache for
 * small tables and query the database once the row count passes a threshold. The audit search
 * builds one where string that feeds both the row count, used for the page total, and the paged
 * query. Each column lives in a private field behind a property whose setter runs the change
 * hooks, while the string indexer reads and writes the same fields by column name. The nested _
 * class resolves column Field objects from table metadata so query code can name columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using NewLife;
using NewLife.Log;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
using System.Text;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告主充值记录表</summary>
    [Serializable]
    [BindIndex("PK_ADVERTISERSREFILLRECORDS", true, "ID")]
    [BindIndex("IX_AdvertisersRefillRecords_AdvertisersID", false, "AdvertisersID")]
    [BindTable("AdvertisersRefillRecords", Description = "广告主充值记录表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [DataObject]
    [Description("广告主充值记录表")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    public class AdvertisersRefillRecords : BaseDalnoriaEntity<AdvertisersRefillRecords>, IAdvertisersRefillRecords
    {
        #region 对象操作
        /// <summary>
        /// Holds the related advertiser once loaded; NonSerialized keeps it out of binary
        /// serialization, so after deserialization the getter loads it again.
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Loads lazily: only when nothing is held, the foreign key is positive, and no
                // earlier load attempt is recorded in Dirtys. An AdvertisersID of 0 or less
                // therefore always yields null.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    // Records that a load was tried, so an advertiser that FindByID does not find
                    // is not queried again on every read.
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // Assigning replaces the held object directly and does not touch AdvertisersID or the
            // Dirtys flag.
            set { _Advertisers = value; }
        }

        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>实体</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AdvertisersRefillRecords FindByID(Int64 id)
        {
            // The strategy depends on the total row count. Above 5000 rows it issues a single-row
            // query through Find. At 5000 or fewer it scans the whole cached entity list in
            // memory, so a cache load pulls every row.
            if (Meta.Count > 5000)
                return Find(_.ID, id); // 单对象缓存
            else
                // 实体缓存
                return Meta.Cache.Entities.Find(e => e.ID == id);
        }

        /// <summary>
        /// 根据广告主ID查找
        /// </summary>
        /// <param name="advertisersid">广告主</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AdvertisersRefillRecords> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same 5000-row split as FindByID. Above it the database is queried by
            // AdvertisersID; otherwise the cached list is filtered in memory.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid); // 单对象缓存
            else
                // 实体缓存
                return Meta.Cache.Entities.FindAll(e => e.AdvertisersID == advertisersid);
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// Builds a WhereExpression and fills its builder through SearchWhereByKeys only when a key
        /// is given. An empty or null key yields an expression with no conditions, which is
        /// returned through its string form.
        /// </summary>
        private static string SearchWhere(String key)
        {
            WhereExpression where = new WhereExpression();
            if (!string.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);
            return where;
        }
        /// <summary>
        /// 搜索要手工审核的记录
        /// </summary>
        public static List<AdvertisersRefillRecords> SearchWaitaudit(OssEnum.AuditStatus auditStatus, OssEnum.TransactionType transactionType, string account, string begintime, string endtime, string transaction, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            // Stays null if either query throws, though the catch rethrows, so callers only see a
            // list or an exception.
            List<AdvertisersRefillRecords> list = null;
            // Newest applications come first. The Field converts to its column name inside the
            // string.
            string orderby = _.ApplicantsTime + " DESC";
            try
            {
                // Counts rows with the same filters as the page query so the page total matches
                // what can be paged through. GetPageCount turns that count and pageSize into the
                // value handed back through the ref parameter.
                totalPageCount = GetPageCount(SearchWaitauditCount(auditStatus, transactionType, account, begintime, endtime,transaction), pageSize);
                // pageIndex is 1-based. Pages are cut by start row (pageIndex - 1) * pageSize. For
                // example, pageIndex 3 with pageSize 20 skips 40 rows and returns up to 20.
                list = FindAll(SearchWaitauditWhere(auditStatus, transactionType, account, begintime, endtime, transaction), orderby, null, (pageIndex - 1) * pageSize, pageSize);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return list;
        }

        /// <summary>
        /// Builds a raw SQL condition string. Each filter is added only when its argument is set,
        /// so with every argument empty the result is just the always-true seed.
        /// </summary>
        private static string SearchWaitauditWhere(OssEnum.AuditStatus auditStatus, OssEnum.TransactionType transactionType, string account, string begintime, string endtime, string transaction)
        {
            StringBuilder sb = new StringBuilder();
            // An always-true seed lets each later filter start with " AND " whatever came before
            // it.
            sb.Append(" 1=1 ");
            // Only these four transaction types add a TransactionTypeID filter. Any other enum
            // value adds none, so it matches every type. Each case writes the enum's integer value
            // as the column value.
            switch (transactionType)
            {
                case OssEnum.TransactionType.Alipay:
                    sb.AppendFormat(" AND " + _.TransactionTypeID + "={0}", (int)transactionType);
                    break;
                case OssEnum.TransactionType.LineAtOnce:
                    sb.AppendFormat(" AND " + _.TransactionTypeID + "={0}", (int)transactionType);
                    break;
                case OssEnum.TransactionType.LineReservation:
                    sb.AppendFormat(" AND " + _.TransactionTypeID + "={0}", (int)transactionType);
                    break;
                case OssEnum.TransactionType.OnlineBanking:
                    sb.AppendFormat(" AND " + _.TransactionTypeID + "={0}", (int)transactionType);
                    break;
            }

            // Likewise, only WaitAudit, AuditPassed and AuditRefuse add an AuditStatus filter,
            // compared as the enum's integer value. Any other value leaves status unfiltered.
            switch (auditStatus)
            {
                case OssEnum.AuditStatus.WaitAudit:
                    sb.AppendFormat(" AND " + _.AuditStatus + "={0}", (int)auditStatus);
                    break;
                case OssEnum.AuditStatus.AuditPassed:
                    sb.AppendFormat(" AND " + _.AuditStatus + "={0}", (int)auditStatus);
                    break;
                case OssEnum.AuditStatus.AuditRefuse:
                    sb.AppendFormat(" AND " + _.AuditStatus + "={0}", (int)auditStatus);
                    break;
            }
            if (!string.IsNullOrEmpty(account))
            {
                // Matches the email anywhere in the column. Single quotes in the input are doubled
                // before being placed inside the quoted pattern, so a'b becomes a''b.
                sb.Append(" AND " + _.AdvertisersEmail + " LIKE '%" + account.Replace("'", "''") + "%'");
            }
            if (!string.IsNullOrEmpty(begintime))
            {
                try
                {
                    // If the text cannot be parsed, the exception is caught below and no lower
                    // bound is added; the search still runs.
                    DateTime bt = DateTime.Parse(begintime);
                    // The "s" format writes the date as yyyy-MM-ddTHH:mm:ss, which SQL Server
                    // reads without depending on regional settings.
                    sb.Append(" AND " + _.ApplicantsTime + " >= '" + bt.ToString("s") + "'");
                }
                catch (Exception ex)
                {

                }
            }

            if (!string.IsNullOrEmpty(endtime))
            {
                try
                {
                    // An unparsable end time is caught below and simply adds no upper bound.
                    DateTime et = DateTime.Parse(endtime);
                    // Moves the bound forward one day so a date-only end value covers that whole
                    // day. An end of midnight on day D becomes midnight on D+1, and since the
                    // comparison is <=, a row stamped exactly at that midnight also matches.
                    et = et.AddDays(1);
                    sb.Append(" AND " + _.ApplicantsTime + " <= '" + et.ToString("s") + "'");
                }
                catch (Exception ex)
                {

                }
            }
            if (!string.IsNullOrEmpty(transaction))
            {
                // Substring match on the transaction number, with single quotes doubled the same
                // way as for the account.
                sb.Append(" AND " + _.TransactionNumber + " LIKE '%" + transaction.Replace("'", "''") + "%'");
            }
            return sb.ToString();
        }
        /// <summary>
        /// 搜索要手工审核的记录
        /// </summary>
        public static int SearchWaitauditCount(OssEnum.AuditStatus auditStatus, OssEnum.TransactionType transactionType, string account, string begintime, string endtime, string transaction)
        {
            // Reuses the same where string as SearchWaitaudit, with no order or selects and zero
            // start and size, so the count covers every matching row.
            return FindCount(SearchWaitauditWhere(auditStatus, transactionType, account, begintime, endtime, transaction), null, null, 0, 0);
        }
        #endregion

        #region Select
        /// <summary>
        /// 获取金额账户记录
        /// </summary>
        public static List<AdvertisersRefillRecords> GetAccountcList(Int64 advertisersID)
        {
            // This empty list is replaced by the FindAll result below.
            List<AdvertisersRefillRecords> list = new List<AdvertisersRefillRecords>();
            // Builds the condition from the column name and the numeric ID. It does not check
            // DeletionStateCode, so soft-deleted rows are returned too.
            string whereexpression = string.Format("AdvertisersID={0}", advertisersID);

            // Empty order and selects, with start 0 and size 0, fetch all matching rows.
            list = FindAll(whereexpression, "","", 0, 0);

            return list;
        }
        #endregion

        #region Check
        /// <summary>
        /// 判断键值是否已存在
        /// </summary>
        public static bool CheckValueIsExist(string iCodeKey, string iCodeValue, Int64 iEntityId)
        {
            EntityList<AdvertisersRefillRecords> iCheckList = null;
            // Matches rows where the column named by iCodeKey equals the value passed through
            // SafeSql and DeletionStateCode is false, so soft-deleted rows never count as a clash.
            iCheckList = FindAll(new String[] { iCodeKey, _.DeletionStateCode }, new object[] { SafeSql(iCodeValue), false });
            if (iCheckList != null && iCheckList.Count > 0)
            {
                // A positive iEntityId means an existing record is being edited, so a single match
                // that is that same record is not a clash.
                if (iEntityId > 0)
                {
                    // With two or more live matches, at least one must belong to a different
                    // record, so the value counts as taken.
                    if (iCheckList.Count > 1)
                    {
                        return true;
                    }
                    else
                    {
                        // Exactly one match: it is a clash only when that row is not the record
                        // being edited.
                        if (iEntityId != iCheckList[0].ID)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // With no entity ID (a new record), any live match means the value is already
                    // in use.
                    if (iCheckList.Count > 0)
                    {
                        return true;
                    }
                }
            }
            // Reached when nothing matches, or when the only match is the edited record itself.
            return false;
        }
        #endregion

        /// <summary>
        /// Detects concurrent changes using AuditDate as a version stamp. Returns 0 when unchanged,
        /// 1 when the stored AuditDate differs from the caller's copy, and 2 when no live row with
        /// that ID exists.
        /// </summary>
        public static int CheckDataIsModified(AdvertisersRefillRecords iCheckData)
        {
            // Looks up only live rows, so a row flagged as deleted is reported like a missing one.
            AdvertisersRefillRecords entity = AdvertisersRefillRecords.Find(new string[] { _.ID, _.DeletionStateCode }, new object[] { iCheckData.ID, false });
            if (entity != null)
            {
                // Both dates are compared as text to whole seconds, so values that differ only
                // below one second count as equal.
                if (!entity.AuditDate.ToString("yyyy-MM-dd HH:mm:ss").Equals(iCheckData.AuditDate.ToString("yyyy-MM-dd HH:mm:ss")))
                {
                    return 1;//虽然记录存在，但是修改时间不一致，即数据已经被修改
                }
            }
            else
            {
                return 2;//已经有人删除了该条记录
            }
            return 0;
        }

        #region 属性
        /// <summary>
        /// Backing field for the identity primary key, which is bigint in the table.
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
            // The value is stored and the change raised only when OnPropertyChanging returns true;
            // otherwise the assignment is dropped. Every column property below follows this same
            // pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _TransactionNumber;
        /// <summary>交易号</summary>
        [DisplayName("交易号")]
        [Description("交易号")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "TransactionNumber", "交易号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String TransactionNumber
        {
            get { return _TransactionNumber; }
            set { if (OnPropertyChanging("TransactionNumber", value)) { _TransactionNumber = value; OnPropertyChanged("TransactionNumber"); } }
        }

        /// <summary>
        /// Holds the integer that SearchWaitauditWhere compares against the OssEnum.TransactionType
        /// casts.
        /// </summary>
        private Int32 _TransactionTypeID;
        /// <summary>1：线下预付款2：线下实付款3：网银充值4：支付宝充值</summary>
        [DisplayName("1：线下预付款2：线下实付款3：网银充值4：支付宝充值")]
        [Description("  1：线下预付款  2：线下实付款 3：网银 充值 4：支付宝充值")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "TransactionTypeID", "  1：线下预付款  2：线下实付款 3：网银 充值 4：支付宝充值", null, "int", 10, 0, false)]
        public virtual Int32 TransactionTypeID
        {
            get { return _TransactionTypeID; }
            set { if (OnPropertyChanging("TransactionTypeID", value)) { _TransactionTypeID = value; OnPropertyChanged("TransactionTypeID"); } }
        }

        private Int32 _PaymentStatus;
        /// <summary>0：未付1：已付</summary>
        [DisplayName("0：未付1：已付")]
        [Description("0：未付 1：已付")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "PaymentStatus", "0：未付 1：已付", null, "int", 10, 0, false)]
        public virtual Int32 PaymentStatus
        {
            get { return _PaymentStatus; }
            set { if (OnPropertyChanging("PaymentStatus", value)) { _PaymentStatus = value; OnPropertyChanged("PaymentStatus"); } }
        }

        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private String _AdvertisersEmail;
        /// <summary>广告主邮箱账号</summary>
        [DisplayName("广告主邮箱账号")]
        [Description("广告主邮箱账号")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(6, "AdvertisersEmail", "广告主邮箱账号", null, "nvarchar(150)", 0, 0, true)]
        public virtual String AdvertisersEmail
        {
            get { return _AdvertisersEmail; }
            set { if (OnPropertyChanging("AdvertisersEmail", value)) { _AdvertisersEmail = value; OnPropertyChanged("AdvertisersEmail"); } }
        }

        private String _ResponsibilityPersonal;
        /// <summary>广告主姓名</summary>
        [DisplayName("广告主姓名")]
        [Description("广告主姓名")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(7, "ResponsibilityPersonal", "广告主姓名", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ResponsibilityPersonal
        {
            get { return _ResponsibilityPersonal; }
            set { if (OnPropertyChanging("ResponsibilityPersonal", value)) { _ResponsibilityPersonal = value; OnPropertyChanged("ResponsibilityPersonal"); } }
        }

        private String _MobileOrTel;
        /// <summary>手机/固话</summary>
        [DisplayName("手机_固话")]
        [Description("手机/固话")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "MobileOrTel", "手机/固话", null, "nvarchar(100)", 0, 0, true)]
        public virtual String MobileOrTel
        {
            get { return _MobileOrTel; }
            set { if (OnPropertyChanging("MobileOrTel", value)) { _MobileOrTel = value; OnPropertyChanged("MobileOrTel"); } }
        }

        /// <summary>
        /// Mapped to decimal(18,2), so the stored amount keeps two decimal places.
        /// </summary>
        private Decimal _RechargeAmount;
        /// <summary>充值金额</summary>
        [DisplayName("充值金额")]
        [Description("充值金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(9, "RechargeAmount", "充值金额", null, "decimal", 18, 2, false)]
        public virtual Decimal RechargeAmount
        {
            get { return _RechargeAmount; }
            set { if (OnPropertyChanging("RechargeAmount", value)) { _RechargeAmount = value; OnPropertyChanged("RechargeAmount"); } }
        }

        /// <summary>
        /// The four balance columns default to "0" in the table binding and are marked nullable in
        /// DataObjectField.
        /// </summary>
        private Decimal _AccountBalanceBTransaction;
        /// <summary>充值前账户余额</summary>
        [DisplayName("充值前账户余额")]
        [Description("充值前账户余额")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(10, "AccountBalanceBTransaction", "充值前账户余额", "0", "decimal", 18, 2, false)]
        public virtual Decimal AccountBalanceBTransaction
        {
            get { return _AccountBalanceBTransaction; }
            set { if (OnPropertyChanging("AccountBalanceBTransaction", value)) { _AccountBalanceBTransaction = value; OnPropertyChanged("AccountBalanceBTransaction"); } }
        }

        private Decimal _AvailableBalanceBTransaction;
        /// <summary>充值前可用余额</summary>
        [DisplayName("充值前可用余额")]
        [Description("充值前可用余额")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(11, "AvailableBalanceBTransaction", "充值前可用余额", "0", "decimal", 18, 2, false)]
        public virtual Decimal AvailableBalanceBTransaction
        {
            get { return _AvailableBalanceBTransaction; }
            set { if (OnPropertyChanging("AvailableBalanceBTransaction", value)) { _AvailableBalanceBTransaction = value; OnPropertyChanged("AvailableBalanceBTransaction"); } }
        }

        private Decimal _AccountBalanceATransaction;
        /// <summary>充值后账户余额</summary>
        [DisplayName("充值后账户余额")]
        [Description("充值后账户余额")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(12, "AccountBalanceATransaction", "充值后账户余额", "0", "decimal", 18, 2, false)]
        public virtual Decimal AccountBalanceATransaction
        {
            get { return _AccountBalanceATransaction; }
            set { if (OnPropertyChanging("AccountBalanceATransaction", value)) { _AccountBalanceATransaction = value; OnPropertyChanged("AccountBalanceATransaction"); } }
        }

        private Decimal _AvailableBalanceATransaction;
        /// <summary>充值后可用余额</summary>
        [DisplayName("充值后可用余额")]
        [Description("充值后可用余额")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(13, "AvailableBalanceATransaction", "充值后可用余额", "0", "decimal", 18, 2, false)]
        public virtual Decimal AvailableBalanceATransaction
        {
            get { return _AvailableBalanceATransaction; }
            set { if (OnPropertyChanging("AvailableBalanceATransaction", value)) { _AvailableBalanceATransaction = value; OnPropertyChanged("AvailableBalanceATransaction"); } }
        }

        private Int64 _ApplicantsID;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(14, "ApplicantsID", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ApplicantsID
        {
            get { return _ApplicantsID; }
            set { if (OnPropertyChanging("ApplicantsID", value)) { _ApplicantsID = value; OnPropertyChanged("ApplicantsID"); } }
        }

        private String _ApplicantsName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(15, "ApplicantsName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ApplicantsName
        {
            get { return _ApplicantsName; }
            set { if (OnPropertyChanging("ApplicantsName", value)) { _ApplicantsName = value; OnPropertyChanged("ApplicantsName"); } }
        }

        /// <summary>
        /// SearchWaitaudit sorts on this value and filters it by the begin and end times.
        /// </summary>
        private DateTime _ApplicantsTime;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "ApplicantsTime", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ApplicantsTime
        {
            get { return _ApplicantsTime; }
            set { if (OnPropertyChanging("ApplicantsTime", value)) { _ApplicantsTime = value; OnPropertyChanged("ApplicantsTime"); } }
        }

        /// <summary>
        /// Holds the integer that SearchWaitauditWhere compares against the OssEnum.AuditStatus
        /// casts.
        /// </summary>
        private Int32 _AuditStatus;
        /// <summary>  0：待审核  1：审核通过  2：审核不通过</summary>
        [DisplayName("0：待审核1：审核通过2：审核不通过")]
        [Description("  0：待审核  1：审核通过  2：审核不通过")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(17, "AuditStatus", "  0：待审核  1：审核通过  2：审核不通过", null, "int", 10, 0, false)]
        public virtual Int32 AuditStatus
        {
            get { return _AuditStatus; }
            set { if (OnPropertyChanging("AuditStatus", value)) { _AuditStatus = value; OnPropertyChanged("AuditStatus"); } }
        }

        private String _AuditReason;
        /// <summary>审核原因</summary>
        [DisplayName("审核原因")]
        [Description("审核原因")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(18, "AuditReason", "审核原因", null, "nvarchar(300)", 0, 0, true)]
        public virtual String AuditReason
        {
            get { return _AuditReason; }
            set { if (OnPropertyChanging("AuditReason", value)) { _AuditReason = value; OnPropertyChanged("AuditReason"); } }
        }

        /// <summary>
        /// CheckDataIsModified compares this value to seconds to detect concurrent edits.
        /// </summary>
        private DateTime _AuditDate;
        /// <summary>审核日期</summary>
        [DisplayName("审核日期")]
        [Description("审核日期")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(19, "AuditDate", "审核日期", null, "datetime", 3, 0, false)]
        public virtual DateTime AuditDate
        {
            get { return _AuditDate; }
            set { if (OnPropertyChanging("AuditDate", value)) { _AuditDate = value; OnPropertyChanged("AuditDate"); } }
        }

        private Int64 _AuditUserID;
        /// <summary>审核者ID</summary>
        [DisplayName("审核者ID")]
        [Description("审核者ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(20, "AuditUserID", "审核者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AuditUserID
        {
            get { return _AuditUserID; }
            set { if (OnPropertyChanging("AuditUserID", value)) { _AuditUserID = value; OnPropertyChanged("AuditUserID"); } }
        }

        private String _AuditUserName;
        /// <summary>审核者名称</summary>
        [DisplayName("审核者名称")]
        [Description("审核者名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(21, "AuditUserName", "审核者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String AuditUserName
        {
            get { return _AuditUserName; }
            set { if (OnPropertyChanging("AuditUserName", value)) { _AuditUserName = value; OnPropertyChanged("AuditUserName"); } }
        }

        /// <summary>
        /// Soft-delete flag. The check methods above match only rows where it is false, and the
        /// table default is "0".
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(22, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            get
            {
                // Returns the raw field for each known column without running any property logic.
                // Unknown names fall through to the base entity indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "TransactionNumber": return _TransactionNumber;
                    case "TransactionTypeID": return _TransactionTypeID;
                    case "PaymentStatus": return _PaymentStatus;
                    case "AdvertisersID": return _AdvertisersID;
                    case "AdvertisersEmail": return _AdvertisersEmail;
                    case "ResponsibilityPersonal": return _ResponsibilityPersonal;
                    case "MobileOrTel": return _MobileOrTel;
                    case "RechargeAmount": return _RechargeAmount;
                    case "AccountBalanceBTransaction": return _AccountBalanceBTransaction;
                    case "AvailableBalanceBTransaction": return _AvailableBalanceBTransaction;
                    case "AccountBalanceATransaction": return _AccountBalanceATransaction;
                    case "AvailableBalanceATransaction": return _AvailableBalanceATransaction;
                    case "ApplicantsID": return _ApplicantsID;
                    case "ApplicantsName": return _ApplicantsName;
                    case "ApplicantsTime": return _ApplicantsTime;
                    case "AuditStatus": return _AuditStatus;
                    case "AuditReason": return _AuditReason;
                    case "AuditDate": return _AuditDate;
                    case "AuditUserID": return _AuditUserID;
                    case "AuditUserName": return _AuditUserName;
                    case "DeletionStateCode": return _DeletionStateCode;
                    default: return base[name];
                }
            }
            set
            {
                // Writes fields directly through Convert, skipping OnPropertyChanging and
                // OnPropertyChanged. A null value becomes 0 for numbers, an empty string for text,
                // DateTime.MinValue for dates and false for the flag.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "TransactionNumber": _TransactionNumber = Convert.ToString(value); break;
                    case "TransactionTypeID": _TransactionTypeID = Convert.ToInt32(value); break;
                    case "PaymentStatus": _PaymentStatus = Convert.ToInt32(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "AdvertisersEmail": _AdvertisersEmail = Convert.ToString(value); break;
                    case "ResponsibilityPersonal": _ResponsibilityPersonal = Convert.ToString(value); break;
                    case "MobileOrTel": _MobileOrTel = Convert.ToString(value); break;
                    case "RechargeAmount": _RechargeAmount = Convert.ToDecimal(value); break;
                    case "AccountBalanceBTransaction": _AccountBalanceBTransaction = Convert.ToDecimal(value); break;
                    case "AvailableBalanceBTransaction": _AvailableBalanceBTransaction = Convert.ToDecimal(value); break;
                    case "AccountBalanceATransaction": _AccountBalanceATransaction = Convert.ToDecimal(value); break;
                    case "AvailableBalanceATransaction": _AvailableBalanceATransaction = Convert.ToDecimal(value); break;
                    case "ApplicantsID": _ApplicantsID = Convert.ToInt64(value); break;
                    case "ApplicantsName": _ApplicantsName = Convert.ToString(value); break;
                    case "ApplicantsTime": _ApplicantsTime = Convert.ToDateTime(value); break;
                    case "AuditStatus": _AuditStatus = Convert.ToInt32(value); break;
                    case "AuditReason": _AuditReason = Convert.ToString(value); break;
                    case "AuditDate": _AuditDate = Convert.ToDateTime(value); break;
                    case "AuditUserID": _AuditUserID = Convert.ToInt64(value); break;
                    case "AuditUserName": _AuditUserName = Convert.ToString(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    // Names outside this table's columns are passed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告主充值记录表字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>交易号</summary>
            public static readonly Field TransactionNumber = FindByName("TransactionNumber");

            ///<summary>1：线下预付款2：线下实付款3：网银充值4：支付宝充值</summary>
            public static readonly Field TransactionTypeID = FindByName("TransactionTypeID");

            ///<summary>0：未付1：已付</summary>
            public static readonly Field PaymentStatus = FindByName("PaymentStatus");

            ///<summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            ///<summary>广告主邮箱账号</summary>
            public static readonly Field AdvertisersEmail = FindByName("AdvertisersEmail");

            ///<summary>广告主姓名</summary>
            public static readonly Field ResponsibilityPersonal = FindByName("ResponsibilityPersonal");

            ///<summary>手机/固话</summary>
            public static readonly Field MobileOrTel = FindByName("MobileOrTel");

            ///<summary>充值金额</summary>
            public static readonly Field RechargeAmount = FindByName("RechargeAmount");

            ///<summary>充值前账户余额</summary>
            public static readonly Field AccountBalanceBTransaction = FindByName("AccountBalanceBTransaction");

            ///<summary>充值前可用余额</summary>
            public static readonly Field AvailableBalanceBTransaction = FindByName("AvailableBalanceBTransaction");

            ///<summary>充值后账户余额</summary>
            public static readonly Field AccountBalanceATransaction = FindByName("AccountBalanceATransaction");

            ///<summary>充值后可用余额</summary>
            public static readonly Field AvailableBalanceATransaction = FindByName("AvailableBalanceATransaction");

            ///<summary>创建者ID</summary>
            public static readonly Field ApplicantsID = FindByName("ApplicantsID");

            ///<summary>创建者名称</summary>
            public static readonly Field ApplicantsName = FindByName("ApplicantsName");

            ///<summary>创建时间</summary>
            public static readonly Field ApplicantsTime = FindByName("ApplicantsTime");

            ///<summary>  0：待审核  1：审核通过  2：审核不通过</summary>
            public static readonly Field AuditStatus = FindByName("AuditStatus");

            ///<summary>审核原因</summary>
            public static readonly Field AuditReason = FindByName("AuditReason");

            ///<summary>审核日期</summary>
            public static readonly Field AuditDate = FindByName("AuditDate");

            ///<summary>审核者ID</summary>
            public static readonly Field AuditUserID = FindByName("AuditUserID");

            ///<summary>审核者名称</summary>
            public static readonly Field AuditUserName = FindByName("AuditUserName");

            ///<summary>是否删除(0：未删除 1：已删除)</summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

            /// <summary>
            /// Resolves each Field by column name from the entity's table metadata; the static
            /// readonly fields above call it once when the class initializes.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
