/*
 * Maps rows of the ADOrder table on the MASPBiz SQL Server connection to an entity with typed
 * properties, a name-keyed indexer and static field handles. Lookups by ID or by advertiser use
 * either the entity cache or a database query, depending on the table's row count. The paged
 * Search overloads check the caller's sort clause, build a WHERE string, count the matches to fill
 * the page total, then fetch one page with the same WHERE string. The advertiser and four child
 * lists load lazily on first read and are flagged in Dirtys so they are not queried again.
 * OnDelete reads those four child lists and deletes them before the order row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告订单</summary>
    [Serializable]
    [DataObject]
    [Description("广告订单")]
    [BindIndex("PK_ADORDER", true, "ID")]
    [BindIndex("IX_ADOrder_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("ID", true, "ADDataTrend", "ADOrderID")]
    [BindRelation("ID", true, "ADHistoryAudience", "ADOrderID")]
    [BindRelation("ID", true, "ADOrderCreative", "ADOrderID")]
    [BindRelation("ID", true, "ADOrderCreativeClickEffectDetail", "ADOrderID")]
    [BindRelation("ID", true, "ADOrderCreativeTypeDetail", "ADOrderID")]
    [BindRelation("ID", true, "ADOrderGoals", "ADOrderID")]
    [BindRelation("ID", true, "ADOrderPaymentDetails", "ADOrderID")]
    [BindRelation("ID", true, "ADOrderSpecificArea", "ADOrderID")]
    [BindRelation("ID", true, "ADOrderTransactionRecords", "ADOrderID")]
    [BindRelation("ID", true, "ADReportBaseData", "ADOrderID")]
    [BindRelation("ID", true, "ADReportHistoryBaseData", "ADOrderID")]
    [BindRelation("ID", true, "AdvertisesDetailDataHourReport", "ADOrderID")]
    [BindRelation("ID", true, "AdvertisesDetailDataReport", "ADOrderID")]
    [BindRelation("ID", true, "AudienceAnalysis", "ADOrderID")]
    [BindRelation("ID", true, "AudienceApplicationAnalysis", "ADOrderID")]
    [BindRelation("ID", true, "AudienceAreaAnalysis", "ADOrderID")]
    [BindRelation("ID", true, "AudienceNetworkAnalysis", "ADOrderID")]
    [BindRelation("ID", true, "AudienceNetworkAnalysisISP", "ADOrderID")]
    [BindRelation("ID", true, "AudiencTerminalAnalysis", "ADOrderID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADOrder", Description = "广告订单", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADOrder : BaseDalnoriaEntity<ADOrder>, IADOrder
    {
        #region 对象操作

        /// <summary>已重写。删除 广告订单</summary>
        /// <returns></returns>
        protected override Int32 OnDelete()
        {
            // Each of these getters may query the database for rows with this order's ID if they
            // were not loaded yet. The children are deleted before base.OnDelete so no child rows
            // are left pointing at a removed order. The null checks matter because a getter
            // returns null when ID is 0 or less and nothing was assigned. Only these four of the
            // relations named in BindRelation are deleted by this override.
            if (ADOrderCreatives != null) ADOrderCreatives.Delete();
            if (ADOrderCreativeClickEffectDetails != null) ADOrderCreativeClickEffectDetails.Delete();
            if (ADOrderCreativeTypeDetails != null) ADOrderCreativeTypeDetails.Delete();
            if (ADOrderSpecificAreas != null) ADOrderSpecificAreas.Delete();

            // The method returns only the count from base.OnDelete; the results of the child
            // Delete calls are discarded.
            return base.OnDelete();
        }
        #endregion

        #region 扩展属性
        // NonSerialized keeps the cached advertiser out of binary serialization, and XmlIgnore
        // keeps the property out of XML. A serialized order therefore carries AdvertisersID but
        // not the advertiser object.
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主信息表</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // The lookup runs at most once per instance. The Dirtys key records that it was
                // tried, so if FindByID returns null, later reads return null without querying
                // again. An AdvertisersID of 0 or less skips the lookup entirely and the getter
                // returns whatever was assigned.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Garvolor.Dalnoria.Entities.Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // The setter replaces only the cached object. It neither changes AdvertisersID nor
            // sets the Dirtys key, so the object and the ID can disagree until the caller sets
            // both.
            set { _Advertisers = value; }
        }

        [NonSerialized]
        private EntityList<ADOrderCreative> _ADOrderCreatives;
        /// <summary>广告订单创意详情表</summary>
        [XmlIgnore]
        public EntityList<ADOrderCreative> ADOrderCreatives
        {
            get
            {
                // Unlike the advertiser, a list that is null or empty also triggers the query, but
                // only until the Dirtys key is set. For example, with ID 10 the first read calls
                // FindAllByADOrderID(10). If that returns an empty list, later reads return the
                // same empty list and do not query again.
                if ((_ADOrderCreatives == null || _ADOrderCreatives.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderCreatives"))
                {
                    _ADOrderCreatives = Garvolor.Dalnoria.Entities.ADOrderCreative.FindAllByADOrderID(ID);
                    Dirtys["ADOrderCreatives"] = true;
                }
                return _ADOrderCreatives;
            }
            // An assigned non-empty list is returned as it is. If an empty or null list is
            // assigned before the first read, that read replaces it with the database result when
            // ID is above 0.
            set { _ADOrderCreatives = value; }
        }

        [NonSerialized]
        private EntityList<ADOrderCreativeClickEffectDetail> _ADOrderCreativeClickEffectDetails;
        /// <summary>广告订单创意点击效果量效组合详情表</summary>
        [XmlIgnore]
        public EntityList<ADOrderCreativeClickEffectDetail> ADOrderCreativeClickEffectDetails
        {
            get
            {
                // This getter follows the same load-once rule as ADOrderCreatives, tracked under
                // its own Dirtys key, so each child list is queried independently.
                if ((_ADOrderCreativeClickEffectDetails == null || _ADOrderCreativeClickEffectDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderCreativeClickEffectDetails"))
                {
                    _ADOrderCreativeClickEffectDetails = Garvolor.Dalnoria.Entities.ADOrderCreativeClickEffectDetail.FindAllByADOrderID(ID);
                    Dirtys["ADOrderCreativeClickEffectDetails"] = true;
                }
                return _ADOrderCreativeClickEffectDetails;
            }
            set { _ADOrderCreativeClickEffectDetails = value; }
        }

        [NonSerialized]
        private EntityList<ADOrderCreativeTypeDetail> _ADOrderCreativeTypeDetails;
        /// <summary>广告订单创意形式详情表</summary>
        [XmlIgnore]
        public EntityList<ADOrderCreativeTypeDetail> ADOrderCreativeTypeDetails
        {
            get
            {
                // This getter uses the same rule: it queries when the cache is null or empty, ID
                // is positive and this list's Dirtys key is absent, then records the key.
                if ((_ADOrderCreativeTypeDetails == null || _ADOrderCreativeTypeDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderCreativeTypeDetails"))
                {
                    _ADOrderCreativeTypeDetails = Garvolor.Dalnoria.Entities.ADOrderCreativeTypeDetail.FindAllByADOrderID(ID);
                    Dirtys["ADOrderCreativeTypeDetails"] = true;
                }
                return _ADOrderCreativeTypeDetails;
            }
            set { _ADOrderCreativeTypeDetails = value; }
        }

        [NonSerialized]
        private EntityList<ADOrderSpecificArea> _ADOrderSpecificAreas;
        /// <summary>广告订单指定区域派发表</summary>
        [XmlIgnore]
        public EntityList<ADOrderSpecificArea> ADOrderSpecificAreas
        {
            get
            {
                // This getter uses the same rule again. OnDelete relies on it, because reading
                // this property there is what loads the area rows that are about to be deleted.
                if ((_ADOrderSpecificAreas == null || _ADOrderSpecificAreas.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderSpecificAreas"))
                {
                    _ADOrderSpecificAreas = Garvolor.Dalnoria.Entities.ADOrderSpecificArea.FindAllByADOrderID(ID);
                    Dirtys["ADOrderSpecificAreas"] = true;
                }
                return _ADOrderSpecificAreas;
            }
            set { _ADOrderSpecificAreas = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID(自增列)查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADOrder FindByID(Int64 id)
        {
            // Meta.Count is the row count of the table. Above 5000 rows, the order is found by a
            // database query on ID; at 5000 or fewer, the in-memory entity cache is searched
            // instead. For example, a table of 4000 orders is served from the cache and one of
            // 6000 goes to the database.
            if (Meta.Count > 5000)
                return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrder> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // This method applies the same 5000-row threshold. The cache path filters the cached
            // entities by AdvertisersID instead of issuing a query.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        /// <summary>查询分页列表</summary>
        /// <param name="AuditStatus"></param>
        /// <param name="orderClause"></param>
        /// <param name="totalPageCount"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static List<ADOrder> Search(Int32 AuditStatus, String orderClause, ref Int32 totalPageCount, Int32 pageIndex = 1, Int32 pageSize = 1)
        {
            List<ADOrder> result = null;
            try
            {
                // The sort clause is concatenated into the SQL text, so anything empty or rejected
                // by IsValidOrderClause is replaced with CreatedOn DESC, which puts the newest
                // orders first.
                if (String.IsNullOrEmpty(orderClause) || !IsValidOrderClause(orderClause))
                {
                    orderClause = _.CreatedOn + " DESC";
                }
                // The count comes from the same OrderStatus filter as the fetch, so the page total
                // matches the rows that can actually be paged. GetPageCount turns that count and
                // pageSize into totalPageCount before any page is read.
                totalPageCount = GetPageCount(SearchCount(AuditStatus, null, 0, 0), pageSize);
                // The rows skipped are (pageIndex - 1) * pageSize. For example, pageIndex 3 with
                // pageSize 20 skips 40 rows and returns rows 41 to 60 in the chosen order;
                // pageIndex 1 skips none. With the default pageSize of 1, each page holds a single
                // order.
                result = FindAll(SearchWhere(AuditStatus), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        public static List<ADOrder> Search(Garvolor.Dalnoria.OSS.Business.Models.AdsOrderQueryModel queryModel, String orderClause, ref Int32 totalPageCount, Int32 pageIndex = 1, Int32 pageSize = 1, bool isAdmin = false)
        {
            List<ADOrder> result = null;
            try
            {
                // The default sort is ModifiedOn DESC, with CreatedOn DESC breaking ties, so the
                // most recently edited orders come first.
                if (String.IsNullOrEmpty(orderClause) || !IsValidOrderClause(orderClause))
                {
                    orderClause = _.ModifiedOn + " DESC, " + _.CreatedOn + " DESC";
                }
                // The same isAdmin flag goes to both the count and the fetch, so the status-5
                // filter for non-admins applies equally to the page total and to the rows
                // returned.
                totalPageCount = GetPageCount(SearchCount(queryModel, null, 0, 0, isAdmin), pageSize);
                // Paging works as in the other overload. For example, pageIndex 2 with pageSize 10
                // skips 10 rows and returns the next 10 that match the query model.
                result = FindAll(SearchWhere(queryModel, isAdmin), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>拿到历史数据条数 </summary>
        /// <param name="orderClause"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <returns></returns>
        public static int SearchCount(int AuditStatus, String orderClause, int startRowIndex, int maximumRows)
        {
            // FindCount counts every row matching OrderStatus = AuditStatus, using the same WHERE
            // text that Search(Int32, ...) fetches with.
            return FindCount(SearchWhere(AuditStatus), null, null, 0, 0);
        }

        /// <summary>拿到历史数据条数 </summary>
        /// <param name="queryModel"></param>
        /// <param name="orderClause"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="isAdmin"></param>
        /// <returns></returns>
        public static Int32 SearchCount(Garvolor.Dalnoria.OSS.Business.Models.AdsOrderQueryModel queryModel, String orderClause, int startRowIndex, int maximumRows, bool isAdmin)
        {
            // This counts every row matching the query-model WHERE text, built the same way for
            // the same isAdmin value as in the fetch.
            return FindCount(SearchWhere(queryModel, isAdmin), null, null, 0, 0);
        }

        private static String SearchWhere(Garvolor.Dalnoria.OSS.Business.Models.AdsOrderQueryModel queryModel, bool isAdmin)
        {
            // The clause starts as "1=1" so every later condition can be appended uniformly as "
            // AND ...". A null model returns just "1=1", so none of the later filters apply in
            // that case, including the status-5 and -2 exclusions.
            var whereClause = "1=1";
            if (null == queryModel)
                return whereClause;
            if (!String.IsNullOrEmpty(queryModel.AdsOrderName))
            {
                // The name is trimmed and its single quotes are doubled so it stays inside the SQL
                // string literal. The LIKE pattern then matches the value anywhere in OrderName;
                // for example, input " Spring's " becomes LIKE '%Spring''s%'.
                whereClause += String.Format(" AND {0} LIKE '%{1}%'", ADOrder._.OrderName, queryModel.AdsOrderName.Trim().Replace("'", "''"));
            }
            if (!String.IsNullOrEmpty(queryModel.AdsOrderNo))
            {
                // The order number gets the same treatment as the name: it is trimmed, quotes are
                // doubled, and it is matched anywhere within OrderNo.
                whereClause += string.Format(" AND {0} LIKE '%{1}%'", ADOrder._.OrderNo, queryModel.AdsOrderNo.Trim().Replace("'", "''"));
            }
            if (!String.IsNullOrEmpty(queryModel.OrderDate))
            {
                // DATEDIFF in days equal to 0 keeps orders whose OrderDate falls on the same
                // calendar day as the given text, whatever the time of day. SQL Server converts
                // the text to a date.
                whereClause += string.Format(" AND DATEDIFF(DAY,'{0}',{1})=0", queryModel.OrderDate.Replace("'", "''"), ADOrder._.OrderDate);
            }
            if (!String.IsNullOrEmpty(queryModel.PutInDate))
            {
                // Together, the two conditions keep orders whose put-in period covers the given
                // day, comparing whole days. For example, with a start on day 3 and an end on day
                // 10, a given day of 5 passes both checks, while day 11 fails the end check.
                // ISNULL substitutes a fixed date for a missing end time, so such an order passes
                // the end check for any day before that date.
                var putInDate = queryModel.PutInDate.Replace("'", "''");
                whereClause += string.Format(" AND DATEDIFF(DAY,'{0}',ISNULL({1},'2090-01-01'))>=0", putInDate, ADOrder._.PutInEndTime);
                whereClause += string.Format(" AND DATEDIFF(DAY,{0},'{1}')>=0", ADOrder._.PutInStartTime, putInDate);
            }
            if (!String.IsNullOrEmpty(queryModel.AdvertisersName))
            {
                // Advertisers whose name matches are turned into an ID list. For example, IDs 7
                // and 12 produce "7,12,", and Substring drops the trailing comma to give IN
                // (7,12).
                var lstAdvertisers = Advertisers.FindByName(queryModel.AdvertisersName.Trim());
                if (lstAdvertisers.Count > 0)
                {
                    var ids = string.Empty;
                    foreach (var advertisers in lstAdvertisers)
                    {
                        ids += advertisers.ID + ",";
                    }
                    ids = ids.Substring(0, ids.Length - 1);
                    whereClause += string.Format(" AND AdvertisersID IN ({0})", ids);
                }
                else
                {
                    whereClause += "AND 1=0";
                }
            }
            // Both null and 0 mean that no advertiser ID filter is applied.
            if (null != queryModel.AdvertiserId && 0 != queryModel.AdvertiserId)
            {
                whereClause += string.Format(" AND [AdvertisersID]={0}", queryModel.AdvertiserId);
            }
            if (queryModel.IsEffective)
            {
                whereClause += " AND [IsEffective]=1";
            }
            // Non-admins never see status 5, which the OrderStatus column description marks as
            // deleted; admins do.
            if (!isAdmin)
            {
                whereClause += " AND OrderStatus<>5";
            }
            // The value All means no status filter; any other value adds a filter on the
            // OrderStatus column.
            if (queryModel.OrderStatus != Garvolor.Dalnoria.ASS.Common.Model.OrderStatus.All)
            {
                whereClause += String.Format(" AND OrderStatus={0}", queryModel.OrderStatus);
            }
            // Rows with OrderStatus -2 are excluded whether or not the caller is an admin, as long
            // as a query model was given.
            whereClause += " AND OrderStatus<>-2";
            return whereClause;
        }

        // The method accepts a comma-separated list in which each part is a column name,
        // optionally in square brackets, optionally followed by ASC or DESC in any case. For
        // example, "OrderName asc, [ID]" passes. "ID DESC X" fails because it has three tokens.
        // "Order-No" fails because of the hyphen.
        private static Boolean IsValidOrderClause(String orderClause)
        {
            foreach (var part in orderClause.Split(','))
            {
                // Spaces and tabs both separate tokens, and empty entries are dropped. As a
                // result, an empty part, such as the one left by a trailing comma, has zero tokens
                // and fails.
                var tokens = part.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0 || tokens.Length > 2) return false;
                if (tokens.Length == 2 && !tokens[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return false;
                var name = tokens[0].Trim('[', ']');
                if (name.Length == 0) return false;
                foreach (var c in name)
                {
                    // Only letters, digits and underscores are allowed, so quotes, semicolons,
                    // parentheses and dashes cannot reach the SQL through the sort text.
                    if (!Char.IsLetterOrDigit(c) && c != '_') return false;
                }
                // Even text made only of allowed characters must name a real column of this table.
                // An unknown name is rejected rather than left for the database to fail on.
                if (Meta.Table.FindByName(name) == null) return false;
            }
            return true;
        }

        private static String SearchWhere(int AuditStatus)
        {
            // For example, AuditStatus 0 yields "1=1 AND OrderStatus=0"; the trailing space in
            // "1=1 " separates the two parts.
            var whereClause = "1=1 ";
            whereClause += string.Format("AND {0}={1}", _.OrderStatus, AuditStatus);
            return whereClause;
        }

        // The method returns effective, undeleted orders with status 2, 3 or 4, which the column
        // description lists as in delivery, ended and cancelled. Results are sorted newest
        // OrderDate first. Passing 0 for advertisersID includes every advertiser, and the zero
        // start and maximum rows ask for no page limit.
        public static List<ADOrder> GetAll(Int32 advertisersID)
        {
            var result = new List<ADOrder>();
            try
            {
                var whereclause = " IsEffective=1 and DeletionStateCode=0 and OrderStatus in(2,3,4) ";
                if (advertisersID != 0)
                {
                    whereclause += string.Format(" and AdvertisersID={0} ", advertisersID);
                }
                result = FindAll(whereclause, "OrderDate desc", "", 0, 0);
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }
        #endregion

        #region 属性
        // The setter below is the pattern every property in this region uses. OnPropertyChanging
        // can veto a change, and the field is assigned and OnPropertyChanged raised only when it
        // returns true.
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            // ID is the identity primary key according to its DataObjectField attribute. A value
            // of 0 or less is what the lazy getters above treat as "not saved", and they skip
            // their queries in that case.
            get { return _ID; }
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            // This is the foreign key to Advertisers. Changing it does not clear an already cached
            // Advertisers object.
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private String _OrderNo;
        /// <summary>订单编号</summary>
        [DisplayName("订单编号")]
        [Description("订单编号")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(3, "OrderNo", "订单编号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String OrderNo
        {
            get { return _OrderNo; }
            set { if (OnPropertyChanging("OrderNo", value)) { _OrderNo = value; OnPropertyChanged("OrderNo"); } }
        }

        private String _OrderName;
        /// <summary>订单名称</summary>
        [DisplayName("订单名称")]
        [Description("订单名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "OrderName", "订单名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String OrderName
        {
            get { return _OrderName; }
            set { if (OnPropertyChanging("OrderName", value)) { _OrderName = value; OnPropertyChanged("OrderName"); } }
        }

        private DateTime _PutInStartTime;
        /// <summary>开始时间（开始时间必须录入）</summary>
        [DisplayName("开始时间开始时间必须录入")]
        [Description("开始时间（开始时间必须录入）")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "PutInStartTime", "开始时间（开始时间必须录入）", null, "datetime", 3, 0, false)]
        public virtual DateTime PutInStartTime
        {
            // The search by put-in date compares this value to the given day, at whole-day
            // granularity, as the start of the delivery window.
            get { return _PutInStartTime; }
            set { if (OnPropertyChanging("PutInStartTime", value)) { _PutInStartTime = value; OnPropertyChanged("PutInStartTime"); } }
        }

        private DateTime _PutInEndTime;
        /// <summary>投放结束时间</summary>
        [DisplayName("投放结束时间")]
        [Description("投放结束时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(6, "PutInEndTime", "投放结束时间", null, "datetime", 3, 0, false)]
        public virtual DateTime PutInEndTime
        {
            // The column is nullable, but the property is a value type. The put-in date search
            // applies ISNULL to the column in SQL rather than reading this property.
            get { return _PutInEndTime; }
            set { if (OnPropertyChanging("PutInEndTime", value)) { _PutInEndTime = value; OnPropertyChanged("PutInEndTime"); } }
        }

        private DateTime _OrderDate;
        /// <summary>订单日期</summary>
        [DisplayName("订单日期")]
        [Description("订单日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(7, "OrderDate", "订单日期", null, "datetime", 3, 0, false)]
        public virtual DateTime OrderDate
        {
            // The search by order date matches this value on its calendar day, and GetAll sorts by
            // it newest first.
            get { return _OrderDate; }
            set { if (OnPropertyChanging("OrderDate", value)) { _OrderDate = value; OnPropertyChanged("OrderDate"); } }
        }

        private Int32 _PutInType;
        /// <summary>投放类型（1：短信广告 2：彩信广告 3：In-APP广告 4：手机报广告 5：手机页面广告）</summary>
        [DisplayName("投放类型1：短信广告2：彩信广告3：In-APP广告4：手机报广告5：手机页面广告")]
        [Description("投放类型（1：短信广告 2：彩信广告 3：In-APP广告 4：手机报广告 5：手机页面广告）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "PutInType", "投放类型（1：短信广告 2：彩信广告 3：In-APP广告 4：手机报广告 5：手机页面广告）", null, "int", 10, 0, false)]
        public virtual Int32 PutInType
        {
            get { return _PutInType; }
            set { if (OnPropertyChanging("PutInType", value)) { _PutInType = value; OnPropertyChanged("PutInType"); } }
        }

        private Int32 _CreativeNum;
        /// <summary>创意个数</summary>
        [DisplayName("创意个数")]
        [Description("创意个数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "CreativeNum", "创意个数", "0", "int", 10, 0, false)]
        public virtual Int32 CreativeNum
        {
            get { return _CreativeNum; }
            set { if (OnPropertyChanging("CreativeNum", value)) { _CreativeNum = value; OnPropertyChanged("CreativeNum"); } }
        }

        private Decimal _OrderTotalAmount;
        /// <summary>订单总金额（合同金额）</summary>
        [DisplayName("订单总金额合同金额")]
        [Description("订单总金额（合同金额）")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(10, "OrderTotalAmount", "订单总金额（合同金额）", "0", "decimal", 18, 2, false)]
        public virtual Decimal OrderTotalAmount
        {
            // The amounts are decimal(18,2) in the table, so values keep two decimal places.
            get { return _OrderTotalAmount; }
            set { if (OnPropertyChanging("OrderTotalAmount", value)) { _OrderTotalAmount = value; OnPropertyChanged("OrderTotalAmount"); } }
        }

        private Decimal _OrderPaymentAmount;
        /// <summary>订单结算金额</summary>
        [DisplayName("订单结算金额")]
        [Description("订单结算金额")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(11, "OrderPaymentAmount", "订单结算金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal OrderPaymentAmount
        {
            get { return _OrderPaymentAmount; }
            set { if (OnPropertyChanging("OrderPaymentAmount", value)) { _OrderPaymentAmount = value; OnPropertyChanged("OrderPaymentAmount"); } }
        }

        private Int32 _OrderStatus;
        /// <summary>订单状态（0：审核中  1：审核拒绝 2：正在投放 3：投放结束 4：已取消 5：已删除）</summary>
        [DisplayName("订单状态0：审核中1：审核拒绝2：正在投放根据广告目标时间定时更改状态3：投放结束根据广告目标时间定时或者投放量投完更改状态4：已取消5：已删除")]
        [Description("订单状态（0：审核中  1：审核拒绝 2：正在投放（根据广告目标时间定时更改状态） 3：投放结束（根据广告目标时间定时或者投放量投完更改状态） 4：已取消 5：已删除）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "OrderStatus", "订单状态（0：审核中  1：审核拒绝 2：正在投放（根据广告目标时间定时更改状态） 3：投放结束（根据广告目标时间定时或者投放量投完更改状态） 4：已取消 5：已删除）", "0", "int", 10, 0, false)]
        public virtual Int32 OrderStatus
        {
            // Several filters depend on these codes: non-admin searches drop 5, every search with
            // a model drops -2, and GetAll keeps only 2 to 4.
            get { return _OrderStatus; }
            set { if (OnPropertyChanging("OrderStatus", value)) { _OrderStatus = value; OnPropertyChanged("OrderStatus"); } }
        }

        private String _AuditReason;
        /// <summary>审核原因</summary>
        [DisplayName("审核原因")]
        [Description("审核原因")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(13, "AuditReason", "审核原因", null, "nvarchar(300)", 0, 0, true)]
        public virtual String AuditReason
        {
            get { return _AuditReason; }
            set { if (OnPropertyChanging("AuditReason", value)) { _AuditReason = value; OnPropertyChanged("AuditReason"); } }
        }

        private Int64 _ReviewersID;
        /// <summary>审核者ID</summary>
        [DisplayName("审核者ID")]
        [Description("审核者ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(14, "ReviewersID", "审核者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ReviewersID
        {
            get { return _ReviewersID; }
            set { if (OnPropertyChanging("ReviewersID", value)) { _ReviewersID = value; OnPropertyChanged("ReviewersID"); } }
        }

        private String _ReviewersName;
        /// <summary>审核者名称</summary>
        [DisplayName("审核者名称")]
        [Description("审核者名称")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(15, "ReviewersName", "审核者名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ReviewersName
        {
            get { return _ReviewersName; }
            set { if (OnPropertyChanging("ReviewersName", value)) { _ReviewersName = value; OnPropertyChanged("ReviewersName"); } }
        }

        private DateTime _AuditTime;
        /// <summary>审核时间</summary>
        [DisplayName("审核时间")]
        [Description("审核时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(16, "AuditTime", "审核时间", null, "datetime", 3, 0, false)]
        public virtual DateTime AuditTime
        {
            get { return _AuditTime; }
            set { if (OnPropertyChanging("AuditTime", value)) { _AuditTime = value; OnPropertyChanged("AuditTime"); } }
        }

        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(17, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            // The column defaults to 1 in the table. GetAll returns only rows with value 1, and a
            // query model with IsEffective true adds the same filter.
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(18, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            // The column defaults to 0. GetAll requires 0, while OnDelete removes rows outright
            // instead of setting this flag.
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(19, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            // This is the default sort column for Search by status; the query-model overload uses
            // it as a tie-breaker after ModifiedOn.
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(20, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(21, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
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
        [BindColumn(22, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            // This is the primary default sort column for the query-model Search, newest first.
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(23, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(24, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        private String _Remark;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(25, "Remark", "备注", null, "nvarchar(500)", 0, 0, true)]
        public virtual String Remark
        {
            get { return _Remark; }
            set { if (OnPropertyChanging("Remark", value)) { _Remark = value; OnPropertyChanged("Remark"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // The getter returns the backing fields directly by exact, case-sensitive column name.
            // Any other name is passed to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "OrderNo": return _OrderNo;
                    case "OrderName": return _OrderName;
                    case "PutInStartTime": return _PutInStartTime;
                    case "PutInEndTime": return _PutInEndTime;
                    case "OrderDate": return _OrderDate;
                    case "PutInType": return _PutInType;
                    case "CreativeNum": return _CreativeNum;
                    case "OrderTotalAmount": return _OrderTotalAmount;
                    case "OrderPaymentAmount": return _OrderPaymentAmount;
                    case "OrderStatus": return _OrderStatus;
                    case "AuditReason": return _AuditReason;
                    case "ReviewersID": return _ReviewersID;
                    case "ReviewersName": return _ReviewersName;
                    case "AuditTime": return _AuditTime;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    case "Remark": return _Remark;
                    default: return base[name];
                }
            }
            set
            {
                // The setter writes the fields directly and skips OnPropertyChanging and
                // OnPropertyChanged, so there is no veto and no change notification. Convert maps
                // a null value to 0, false, DateTime.MinValue or an empty string, depending on the
                // field type.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "OrderNo": _OrderNo = Convert.ToString(value); break;
                    case "OrderName": _OrderName = Convert.ToString(value); break;
                    case "PutInStartTime": _PutInStartTime = Convert.ToDateTime(value); break;
                    case "PutInEndTime": _PutInEndTime = Convert.ToDateTime(value); break;
                    case "OrderDate": _OrderDate = Convert.ToDateTime(value); break;
                    case "PutInType": _PutInType = Convert.ToInt32(value); break;
                    case "CreativeNum": _CreativeNum = Convert.ToInt32(value); break;
                    case "OrderTotalAmount": _OrderTotalAmount = Convert.ToDecimal(value); break;
                    case "OrderPaymentAmount": _OrderPaymentAmount = Convert.ToDecimal(value); break;
                    case "OrderStatus": _OrderStatus = Convert.ToInt32(value); break;
                    case "AuditReason": _AuditReason = Convert.ToString(value); break;
                    case "ReviewersID": _ReviewersID = Convert.ToInt64(value); break;
                    case "ReviewersName": _ReviewersName = Convert.ToString(value); break;
                    case "AuditTime": _AuditTime = Convert.ToDateTime(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    case "Remark": _Remark = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告订单字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each handle is resolved once, when the nested class is first used, by looking up the
            /// column name in the table metadata. The search methods concatenate these handles into
            /// SQL WHERE and ORDER BY text.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");
            public static readonly Field OrderNo = FindByName("OrderNo");
            public static readonly Field OrderName = FindByName("OrderName");
            public static readonly Field PutInStartTime = FindByName("PutInStartTime");
            public static readonly Field PutInEndTime = FindByName("PutInEndTime");
            public static readonly Field OrderDate = FindByName("OrderDate");
            public static readonly Field PutInType = FindByName("PutInType");
            public static readonly Field CreativeNum = FindByName("CreativeNum");
            public static readonly Field OrderTotalAmount = FindByName("OrderTotalAmount");
            public static readonly Field OrderPaymentAmount = FindByName("OrderPaymentAmount");
            public static readonly Field OrderStatus = FindByName("OrderStatus");
            public static readonly Field AuditReason = FindByName("AuditReason");
            public static readonly Field ReviewersID = FindByName("ReviewersID");
            public static readonly Field ReviewersName = FindByName("ReviewersName");
            public static readonly Field AuditTime = FindByName("AuditTime");
            public static readonly Field IsEffective = FindByName("IsEffective");
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");
            public static readonly Field Remark = FindByName("Remark");

            /// <summary>
            /// This is the same lookup that IsValidOrderClause uses, which treats a null result as
            /// an unknown column.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
