/*
 * Maps one row of the ADCreative table on the MASPBiz SQL Server connection to an entity. It has
 * typed column properties, a name-based indexer, and static Field handles in the nested class _
 * that the query methods use to build conditions. The advertiser and thirteen per-creative child
 * lists load lazily on first read, and each load is guarded by a key in Dirtys so it is not
 * repeated while that key stays. FindByID and FindAllByAdvertisersID choose between the in-memory
 * entity cache and a database query by table size. The Search, count and GetAll helpers build SQL
 * condition strings, most of them adding the IsEffective=1 and DeletionStateCode=0 filter, and
 * OnDelete removes child rows before the creative row.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告创意</summary>
    [Serializable]
    [DataObject]
    [Description("广告创意")]
    [BindIndex("PK_ADCREATIVE", true, "ID")]
    [BindIndex("IX_ADCreative_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindRelation("ID", true, "ADCreativeClickEffectDetail", "ADCreativeID")]
    [BindRelation("ID", true, "ADCreativeStatistics", "ADCreativeID")]
    [BindRelation("ID", true, "ADCreativeTypeDetail", "ADCreativeID")]
    [BindRelation("ID", true, "ADHistoryAudience", "ADCreativeID")]
    [BindRelation("ID", true, "ADHistoryIndependentAudience", "ADCreativeID")]
    [BindRelation("ID", true, "ADPPSDKAPPStatistics", "ADCreativeID")]
    [BindRelation("ID", true, "ADRecord", "ADCreativeID")]
    [BindRelation("ID", true, "ADReportBaseData", "ADCreativeID")]
    [BindRelation("ID", true, "ADReportBaseDataV2", "ADCreativeID")]
    [BindRelation("ID", true, "AssSchema", "ADCreativeID")]
    [BindRelation("ID", true, "AdRequestHistory", "ADCreativeID")]
    [BindRelation("ID", true, "AdvertisesDetailDataHourReport", "ADCreativeID")]
    [BindRelation("ID", true, "AdvertisesDetailDataReport", "ADCreativeID")]
    [BindRelation("ID", true, "AppScreenshot", "ADCreativeID")]
    [BindRelation("ID", true, "AssADBodyFormat", "ADCreativeID")]
    [BindRelation("ID", true, "AssOrderCreativeSchema", "ADCreativeID")]
    [BindRelation("ID", true, "ADReportHistoryBaseData", "ADCreativeID")]
    [BindRelation("ID", true, "ADReportHistoryBaseDataV2", "ADCreativeID")]
    [BindRelation("ID", true, "AudienceAnalysis", "ADCreativeID")]
    [BindRelation("ID", true, "AudienceApplicationAnalysis", "ADCreativeID")]
    [BindRelation("ID", true, "AudienceAreaAnalysis", "ADCreativeID")]
    [BindRelation("ID", true, "AudienceNetworkAnalysis", "ADCreativeID")]
    [BindRelation("ID", true, "AudienceNetworkAnalysisISP", "ADCreativeID")]
    [BindRelation("ID", true, "AudiencTerminalAnalysis", "ADCreativeID")]
    [BindRelation("ID", true, "RealTimeBroadcastList", "ADCreativeID")]
    [BindTable("ADCreative", Description = "广告创意", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADCreative : BaseDalnoriaEntity<ADCreative>, IADCreative
    {
        #region 对象操作

        /// <summary>删除</summary>
        /// <returns></returns>
        protected override Int32 OnDelete()
        {
            // Each child getter loads its list by ID on first read, so reading it here fetches the
            // child rows before Delete runs on the whole list. A creative that was never read
            // therefore issues one query per list during delete. The null checks matter because a
            // getter returns null while ID is not positive. Other relations bound in the class
            // attributes, such as ADRecord or AssSchema, are not touched by this method.
            if (ADCreativeClickEffectDetails != null) ADCreativeClickEffectDetails.Delete();
            if (ADCreativeStatisticss != null) ADCreativeStatisticss.Delete();
            if (ADCreativeTypeDetails != null) ADCreativeTypeDetails.Delete();
            if (ADPPSDKAPPStatisticss != null) ADPPSDKAPPStatisticss.Delete();
            if (AdvertisesDetailDataReports != null) AdvertisesDetailDataReports.Delete();
            if (AppScreenshots != null) AppScreenshots.Delete();
            if (AudienceAnalysiss != null) AudienceAnalysiss.Delete();
            if (AudienceApplicationAnalysiss != null) AudienceApplicationAnalysiss.Delete();
            if (AudienceAreaAnalysiss != null) AudienceAreaAnalysiss.Delete();
            if (AudienceNetworkAnalysiss != null) AudienceNetworkAnalysiss.Delete();
            if (AudienceNetworkAnalysisISPs != null) AudienceNetworkAnalysisISPs.Delete();
            if (AudiencTerminalAnalysiss != null) AudiencTerminalAnalysiss.Delete();
            if (RealTimeBroadcastLists != null) RealTimeBroadcastLists.Delete();
            // Children go first and the creative row last; the Int32 from base.OnDelete is
            // returned unchanged, and the child deletions are not added to it.
            return base.OnDelete();
        }
        #endregion

        #region 扩展属性
        // Excluded from binary serialization, and the property is hidden from XML by XmlIgnore, so
        // a copy rebuilt from a serialized creative starts with this field null.
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Loads only when nothing is cached, the foreign key is positive and no earlier
                // load set the key, so AdvertisersID 0 returns null without a query.
                // Advertisers.FindByID here binds to the static finder on the Advertisers type,
                // not to this property.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    // The key is set even when FindByID finds nothing, so a missing advertiser is
                    // not queried again. Changing AdvertisersID later does not reload either,
                    // because the key stays set.
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // Assignment replaces the cached advertiser without touching AdvertisersID or Dirtys,
            // so the object held here can differ from the one the column points to.
            set { _Advertisers = value; }
        }

        // Holds the loaded child rows; reads should go through the property so the list is fetched
        // by this creative's ID.
        [NonSerialized]
        private EntityList<ADCreativeClickEffectDetail> _ADCreativeClickEffectDetails;
        /// <summary>aDCreativeClickEffectDetail</summary>
        [XmlIgnore]
        public EntityList<ADCreativeClickEffectDetail> ADCreativeClickEffectDetails
        {
            get
            {
                // Unlike the advertiser getter, an empty list also counts as not loaded, but only
                // until the Dirtys key is set. With ID 15 and no matching rows, the first read
                // queries once and caches the empty list, and later reads return it without a
                // query.
                if ((_ADCreativeClickEffectDetails == null || _ADCreativeClickEffectDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADCreativeClickEffectDetails"))
                {
                    // An empty list assigned through the setter before the first read is replaced
                    // here by the query result.
                    _ADCreativeClickEffectDetails = ADCreativeClickEffectDetail.FindAllByADCreativeID(ID);
                    Dirtys["ADCreativeClickEffectDetails"] = true;
                }
                return _ADCreativeClickEffectDetails;
            }
            // The setter does not mark Dirtys. A non-empty list set before any read is returned as
            // is and never queried, while an empty one still triggers the load.
            set { _ADCreativeClickEffectDetails = value; }
        }

        [NonSerialized]
        private EntityList<ADCreativeStatistics> _ADCreativeStatisticss;
        /// <summary>aDCreativeStatistics</summary>
        [XmlIgnore]
        public EntityList<ADCreativeStatistics> ADCreativeStatisticss
        {
            get
            {
                if ((_ADCreativeStatisticss == null || _ADCreativeStatisticss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADCreativeStatisticss"))
                {
                    _ADCreativeStatisticss = ADCreativeStatistics.FindAllByADCreativeID(ID);
                    // This key string must equal the one checked in the condition above; if the
                    // two drift apart, the key is never found and the list reloads on every read.
                    Dirtys["ADCreativeStatisticss"] = true;
                }
                return _ADCreativeStatisticss;
            }
            set { _ADCreativeStatisticss = value; }
        }

        [NonSerialized]
        private EntityList<ADCreativeTypeDetail> _ADCreativeTypeDetails;
        /// <summary>aDCreativeTypeDetail</summary>
        [XmlIgnore]
        public EntityList<ADCreativeTypeDetail> ADCreativeTypeDetails
        {
            get
            {
                // A creative not yet inserted has ID 0, so no query runs and the getter returns
                // whatever the field holds, null unless set, which OnDelete's null checks then
                // skip.
                if ((_ADCreativeTypeDetails == null || _ADCreativeTypeDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADCreativeTypeDetails"))
                {
                    _ADCreativeTypeDetails = ADCreativeTypeDetail.FindAllByADCreativeID(ID);
                    Dirtys["ADCreativeTypeDetails"] = true;
                }
                return _ADCreativeTypeDetails;
            }
            set { _ADCreativeTypeDetails = value; }
        }

        [NonSerialized]
        private EntityList<ADPPSDKAPPStatistics> _ADPPSDKAPPStatisticss;
        /// <summary>aDPPSDKAPPStatistics</summary>
        [XmlIgnore]
        public EntityList<ADPPSDKAPPStatistics> ADPPSDKAPPStatisticss
        {
            get
            {
                // The rows come from ADPPSDKAPPStatistics.FindAllByADCreativeID, matching this ID
                // against the child's ADCreativeID column as the BindRelation attribute declares.
                if ((_ADPPSDKAPPStatisticss == null || _ADPPSDKAPPStatisticss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPSDKAPPStatisticss"))
                {
                    _ADPPSDKAPPStatisticss = ADPPSDKAPPStatistics.FindAllByADCreativeID(ID);
                    Dirtys["ADPPSDKAPPStatisticss"] = true;
                }
                return _ADPPSDKAPPStatisticss;
            }
            set { _ADPPSDKAPPStatisticss = value; }
        }

        [NonSerialized]
        private EntityList<AdvertisesDetailDataReport> _AdvertisesDetailDataReports;
        /// <summary>advertisesDetailDataReport</summary>
        [XmlIgnore]
        public EntityList<AdvertisesDetailDataReport> AdvertisesDetailDataReports
        {
            get
            {
                // Once a list holds rows, it is returned as cached even if rows were added or
                // removed in the database since; only an empty cached list, before the key is set,
                // leads to a new query.
                if ((_AdvertisesDetailDataReports == null || _AdvertisesDetailDataReports.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AdvertisesDetailDataReports"))
                {
                    _AdvertisesDetailDataReports = AdvertisesDetailDataReport.FindAllByADCreativeID(ID);
                    Dirtys["AdvertisesDetailDataReports"] = true;
                }
                return _AdvertisesDetailDataReports;
            }
            set { _AdvertisesDetailDataReports = value; }
        }

        [NonSerialized]
        private EntityList<AppScreenshot> _AppScreenshots;
        /// <summary>appScreenshot</summary>
        [XmlIgnore]
        public EntityList<AppScreenshot> AppScreenshots
        {
            get
            {
                if ((_AppScreenshots == null || _AppScreenshots.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AppScreenshots"))
                {
                    _AppScreenshots = AppScreenshot.FindAllByADCreativeID(ID);
                    Dirtys["AppScreenshots"] = true;
                }
                return _AppScreenshots;
            }
            set { _AppScreenshots = value; }
        }

        [NonSerialized]
        private EntityList<AudienceAnalysis> _AudienceAnalysiss;
        /// <summary>audienceAnalysis</summary>
        [XmlIgnore]
        public EntityList<AudienceAnalysis> AudienceAnalysiss
        {
            get
            {
                if ((_AudienceAnalysiss == null || _AudienceAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceAnalysiss"))
                {
                    _AudienceAnalysiss = AudienceAnalysis.FindAllByADCreativeID(ID);
                    Dirtys["AudienceAnalysiss"] = true;
                }
                return _AudienceAnalysiss;
            }
            set { _AudienceAnalysiss = value; }
        }

        [NonSerialized]
        private EntityList<AudienceApplicationAnalysis> _AudienceApplicationAnalysiss;
        /// <summary>audienceApplicationAnalysis</summary>
        [XmlIgnore]
        public EntityList<AudienceApplicationAnalysis> AudienceApplicationAnalysiss
        {
            get
            {
                if ((_AudienceApplicationAnalysiss == null || _AudienceApplicationAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceApplicationAnalysiss"))
                {
                    _AudienceApplicationAnalysiss = AudienceApplicationAnalysis.FindAllByADCreativeID(ID);
                    Dirtys["AudienceApplicationAnalysiss"] = true;
                }
                return _AudienceApplicationAnalysiss;
            }
            set { _AudienceApplicationAnalysiss = value; }
        }

        [NonSerialized]
        private EntityList<AudienceAreaAnalysis> _AudienceAreaAnalysiss;
        /// <summary>audienceAreaAnalysis</summary>
        [XmlIgnore]
        public EntityList<AudienceAreaAnalysis> AudienceAreaAnalysiss
        {
            get
            {
                if ((_AudienceAreaAnalysiss == null || _AudienceAreaAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceAreaAnalysiss"))
                {
                    _AudienceAreaAnalysiss = AudienceAreaAnalysis.FindAllByADCreativeID(ID);
                    Dirtys["AudienceAreaAnalysiss"] = true;
                }
                return _AudienceAreaAnalysiss;
            }
            set { _AudienceAreaAnalysiss = value; }
        }

        [NonSerialized]
        private EntityList<AudienceNetworkAnalysis> _AudienceNetworkAnalysiss;
        /// <summary>audienceNetworkAnalysis</summary>
        [XmlIgnore]
        public EntityList<AudienceNetworkAnalysis> AudienceNetworkAnalysiss
        {
            get
            {
                if ((_AudienceNetworkAnalysiss == null || _AudienceNetworkAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceNetworkAnalysiss"))
                {
                    _AudienceNetworkAnalysiss = AudienceNetworkAnalysis.FindAllByADCreativeID(ID);
                    Dirtys["AudienceNetworkAnalysiss"] = true;
                }
                return _AudienceNetworkAnalysiss;
            }
            set { _AudienceNetworkAnalysiss = value; }
        }

        [NonSerialized]
        private EntityList<AudienceNetworkAnalysisISP> _AudienceNetworkAnalysisISPs;
        /// <summary>audienceNetworkAnalysisISP</summary>
        [XmlIgnore]
        public EntityList<AudienceNetworkAnalysisISP> AudienceNetworkAnalysisISPs
        {
            get
            {
                if ((_AudienceNetworkAnalysisISPs == null || _AudienceNetworkAnalysisISPs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceNetworkAnalysisISPs"))
                {
                    _AudienceNetworkAnalysisISPs = AudienceNetworkAnalysisISP.FindAllByADCreativeID(ID);
                    Dirtys["AudienceNetworkAnalysisISPs"] = true;
                }
                return _AudienceNetworkAnalysisISPs;
            }
            set { _AudienceNetworkAnalysisISPs = value; }
        }

        [NonSerialized]
        private EntityList<AudiencTerminalAnalysis> _AudiencTerminalAnalysiss;
        /// <summary>audiencTerminalAnalysis</summary>
        [XmlIgnore]
        public EntityList<AudiencTerminalAnalysis> AudiencTerminalAnalysiss
        {
            get
            {
                if ((_AudiencTerminalAnalysiss == null || _AudiencTerminalAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudiencTerminalAnalysiss"))
                {
                    // The type name keeps the spelling AudiencTerminalAnalysis used in the
                    // BindRelation attribute and OnDelete.
                    _AudiencTerminalAnalysiss = AudiencTerminalAnalysis.FindAllByADCreativeID(ID);
                    Dirtys["AudiencTerminalAnalysiss"] = true;
                }
                return _AudiencTerminalAnalysiss;
            }
            set { _AudiencTerminalAnalysiss = value; }
        }

        [NonSerialized]
        private EntityList<RealTimeBroadcastList> _RealTimeBroadcastLists;
        /// <summary>realTimeBroadcastList</summary>
        [XmlIgnore]
        public EntityList<RealTimeBroadcastList> RealTimeBroadcastLists
        {
            get
            {
                if ((_RealTimeBroadcastLists == null || _RealTimeBroadcastLists.Count == 0) && ID > 0 && !Dirtys.ContainsKey("RealTimeBroadcastLists"))
                {
                    // RealTimeBroadcastLists is the last list OnDelete clears before the base
                    // delete removes the creative.
                    _RealTimeBroadcastLists = RealTimeBroadcastList.FindAllByADCreativeID(ID);
                    Dirtys["RealTimeBroadcastLists"] = true;
                }
                return _RealTimeBroadcastLists;
            }
            set { _RealTimeBroadcastLists = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADCreative FindByID(Int64 id)
        {
            // Meta.Count is the table's row count. Above 5000 rows the lookup is a database query
            // by ID; otherwise it searches the cached entity list. For example, 12000 rows means
            // one SELECT by ID, and 800 rows means a search of the cache with no query.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADCreative> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same 5000-row threshold as FindByID: large tables are queried by
            // AdvertisersID, and small ones filter the cached list.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            // 实体缓存

            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }

        /// <summary>
        /// 分页查询创意审核列表
        /// </summary>
        /// <param name="AuditStatus">创意状态查询</param>
        /// <param name="orderClause">排序</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageSize">每页显示记录</param>
        /// <returns></returns>
        public static List<ADCreative> Search(int AuditStatus,
                                              string orderClause,
                                              ref int totalPageCount,
                                              int pageIndex = 1,
                                              int pageSize = 1)
        {
            List<ADCreative> bindingList = null;

            try
            {
                // A null or empty order falls back to newest modification first, with ties broken
                // by newest creation, built from the Field handles in _.
                if (string.IsNullOrEmpty(orderClause))
                {
                    orderClause = _.ModifiedOn + " DESC," + _.CreatedOn + " DESC";
                }

                // The page count uses the unpaged row count for the same condition as the page
                // query, so it agrees with the rows FindAll pages through; GetPageCount turns that
                // count and pageSize into pages.
                totalPageCount = GetPageCount(SearchCount(AuditStatus, null, 0, 0), pageSize);

                // pageIndex is 1-based: page 3 with pageSize 20 starts at row (3-1)*20 = 40 and
                // takes 20 rows. The defaults give page 1 with a single row.
                bindingList = FindAll(SearchWhere(AuditStatus),
                                      orderClause,
                                      null,
                                      (pageIndex - 1) * pageSize,
                                      pageSize);

            }
            catch (Exception)
            {
                throw;
            }

            return bindingList;
        }

        public static int SearchCount(int AuditStatus, string orderClause, int startRowIndex, int maximumRows)
        {
            // Counts rows matching SearchWhere with no ordering, column list or paging; Search
            // uses this count for its page total.
            return FindCount(SearchWhere(AuditStatus), null, null, 0, 0);
        }

        /// <summary>
        /// 查询序列
        /// </summary>
        /// <param name="AuditStatus">创意状态查询</param>
        /// <returns></returns>
        private static String SearchWhere(int AuditStatus)
        {
            #region 拼接查询条件

            // The condition 1=1 is true for every row, so the clause returned here selects the
            // whole table.
            String where = "1=1 ";
            #endregion

            return where;
        }

        /// <summary>查询</summary>
        /// <param name="whereClause"></param>
        /// <param name="orderByClause"></param>
        /// <returns></returns>
        public static List<ADCreative> Search(string whereClause, string orderByClause, string selects, int minRow, int maxCount)
        {
            List<ADCreative> bindingList = null;
            // Every query from this overload is limited to effective, not-deleted creatives, using
            // the IsEffective and DeletionStateCode bit columns.
            var query = "IsEffective=1 AND DeletionStateCode=0";

            if (string.IsNullOrEmpty(selects))
            {
                // With no column list, only these five columns are selected, so the other
                // properties of the returned entities are not filled from the row.
                selects = "[ID],[CreativeName],[CreativeType],[ClickEffectType],[CreatedOn]";
            }

            if (string.IsNullOrEmpty(orderByClause))
            {
                orderByClause = "ModifiedOn DESC, CreatedOn DESC";
            }

            // The caller's clause is wrapped in parentheses so that its OR terms stay inside the
            // filter: "A=1 OR B=2" becomes "(A=1 OR B=2) AND IsEffective=1 AND
            // DeletionStateCode=0".
            if (string.IsNullOrEmpty(whereClause))
                whereClause = query;
            else
                whereClause = "(" + whereClause + ") AND " + query;

            // minRow is passed as the start row and maxCount as the row limit, straight to
            // FindAll.
            bindingList = FindAll(whereClause, orderByClause, selects, minRow, maxCount);

            return bindingList;
        }
        public static int FindConditionCount(string whereClause)
        {
            int totalcount = 0;
            var query = "IsEffective=1 AND DeletionStateCode=0";

            // Builds the same wrapped condition as Search, so calling both with the same
            // whereClause gives a total that matches the rows Search pages over.
            if (string.IsNullOrEmpty(whereClause))
                whereClause = query;
            else
                whereClause = "(" + whereClause + ") AND " + query;

            // Counts with COUNT(1); no ordering or paging applies to a count.
            totalcount = FindCount(whereClause, null, "COUNT(1)", 0, 0);

            return totalcount;
        }
        #endregion
        public static List<ADCreative> GetAll(int advertisersID)
        {
            List<ADCreative> list = new List<ADCreative>();
            try
            {
                // Only effective, not-deleted creatives with AuditStatus 1 are returned, highest
                // SortCode first, with 0 passed for both start row and row count.
                string where = " IsEffective=1 and DeletionStateCode=0 and AuditStatus=1 ";
                // advertisersID 0 means no advertiser filter; 42 appends " and AdvertisersID=42 "
                // to the condition.
                if (advertisersID != 0)
                {
                    where += string.Format(" and AdvertisersID={0} ", advertisersID);
                }
                list = FindAll(where, "SortCode desc","",0,0);
            }
            catch (Exception)
            {
                throw;
            }
            return list;
        }
        public static int GetTotal(int type, int auditStatus)
        {
            int result = 0;
            try
            {
                string where = " IsEffective=1 and DeletionStateCode=0 ";
                // Only type 1 applies auditStatus. Type 1 with auditStatus 2 counts effective,
                // undeleted creatives with AuditStatus=2, while any other type counts every
                // effective, undeleted creative whatever auditStatus is.
                if (type == 1)
                {
                    where += string.Format(" and AuditStatus={0}", auditStatus);
                }
                result = FindCount(where, "", "", 0, 0);
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        #region 属性
        // Backs the identity primary key, which DataObjectField marks as key and identity.
        // FindByID, the child list getters and OnDelete all key off this value.
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // Each column setter follows this pattern: the field changes and OnPropertyChanged
            // fires only when OnPropertyChanging returns true, so a refused change keeps the old
            // value.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        // Foreign key to Advertisers. The Advertisers property loads by it, and
        // FindAllByAdvertisersID and GetAll filter on it.
        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private String _CreativeName;
        /// <summary>创意名称</summary>
        [DisplayName("创意名称")]
        [Description("创意名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "CreativeName", "创意名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CreativeName
        {
            get { return _CreativeName; }
            set { if (OnPropertyChanging("CreativeName", value)) { _CreativeName = value; OnPropertyChanged("CreativeName"); } }
        }

        // CreativeDescription is the only column whose DataObjectField marks it nullable.
        private String _CreativeDescription;
        /// <summary>创意描述</summary>
        [DisplayName("创意描述")]
        [Description("创意描述")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(4, "CreativeDescription", "创意描述", null, "nvarchar(300)", 0, 0, true)]
        public virtual String CreativeDescription
        {
            get { return _CreativeDescription; }
            set { if (OnPropertyChanging("CreativeDescription", value)) { _CreativeDescription = value; OnPropertyChanged("CreativeDescription"); } }
        }

        private Int32 _CreativeType;
        /// <summary>创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）</summary>
        [DisplayName("创意形式类型1：图片2：图文3：HTML54：GIF动画")]
        [Description("创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "CreativeType", "创意形式类型（1：图片 2：图文 3：HTML5  4：GIF动画）", null, "int", 10, 0, false)]
        public virtual Int32 CreativeType
        {
            get { return _CreativeType; }
            // The setter stores any int; the codes listed in the summary are not checked here.
            set { if (OnPropertyChanging("CreativeType", value)) { _CreativeType = value; OnPropertyChanged("CreativeType"); } }
        }

        private Int32 _ClickEffectType;
        /// <summary>点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）</summary>
        [DisplayName("点击效果类型1：打开网页2：下载应用3：打开全屏图片4：打电话")]
        [Description("点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "ClickEffectType", "点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）", null, "int", 10, 0, false)]
        public virtual Int32 ClickEffectType
        {
            get { return _ClickEffectType; }
            set { if (OnPropertyChanging("ClickEffectType", value)) { _ClickEffectType = value; OnPropertyChanged("ClickEffectType"); } }
        }

        // The column binding gives SortCode a default of 1, and GetAll orders its results by it,
        // descending.
        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "SortCode", "排序号", "1", "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        // IsEffective (default 1) and DeletionStateCode below are bit columns read as Boolean; the
        // SQL strings in this class test them as IsEffective=1 and DeletionStateCode=0.
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        // Defaults to 0; every query here that adds the filter leaves out rows where this is 1.
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(9, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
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
        [BindColumn(10, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(11, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(12, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        // ModifiedOn, then CreatedOn, form the default descending order in both Search overloads.
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(14, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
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
        [BindColumn(15, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        private Int32 _AdSpaceType;
        /// <summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false)]
        public virtual Int32 AdSpaceType
        {
            get { return _AdSpaceType; }
            set { if (OnPropertyChanging("AdSpaceType", value)) { _AdSpaceType = value; OnPropertyChanged("AdSpaceType"); } }
        }

        private Int32 _SalesModeID;
        /// <summary>售卖形式ID</summary>
        [DisplayName("售卖形式ID")]
        [Description("售卖形式ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "SalesModeID", "售卖形式ID", null, "int", 10, 0, false)]
        public virtual Int32 SalesModeID
        {
            get { return _SalesModeID; }
            set { if (OnPropertyChanging("SalesModeID", value)) { _SalesModeID = value; OnPropertyChanged("SalesModeID"); } }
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
                // Reads the backing fields directly by column name. The string switch is
                // case-sensitive, so any name not matched exactly falls through to the base
                // indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "CreativeName": return _CreativeName;
                    case "CreativeDescription": return _CreativeDescription;
                    case "CreativeType": return _CreativeType;
                    case "ClickEffectType": return _ClickEffectType;
                    case "SortCode": return _SortCode;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    case "AdSpaceType": return _AdSpaceType;
                    case "SalesModeID": return _SalesModeID;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the fields after a Convert call, bypassing
                // OnPropertyChanging and OnPropertyChanged. this["SortCode"] = "5" stores 5, and a
                // null value gives 0 for numeric columns. Boolean columns accept booleans,
                // numbers, or the strings "True" and "False", so the string "1" throws
                // FormatException.
                switch (name)
                {
                    // Changing ID this way does not clear the cached child lists or their Dirtys
                    // keys, so lists already loaded stay those of the old ID.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "CreativeName": _CreativeName = Convert.ToString(value); break;
                    case "CreativeDescription": _CreativeDescription = Convert.ToString(value); break;
                    case "CreativeType": _CreativeType = Convert.ToInt32(value); break;
                    case "ClickEffectType": _ClickEffectType = Convert.ToInt32(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    case "AdSpaceType": _AdSpaceType = Convert.ToInt32(value); break;
                    case "SalesModeID": _SalesModeID = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告创意字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each handle is resolved once, when _ is first used, by looking up the column name in
            /// Meta.Table. FindByID, FindAllByAdvertisersID and Search's default order build their
            /// conditions from these handles.
            /// </summary>
            public static readonly Field ID = FindByName("ID");

            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            public static readonly Field CreativeName = FindByName("CreativeName");

            public static readonly Field CreativeDescription = FindByName("CreativeDescription");

            public static readonly Field CreativeType = FindByName("CreativeType");

            public static readonly Field ClickEffectType = FindByName("ClickEffectType");

            public static readonly Field SortCode = FindByName("SortCode");

            public static readonly Field IsEffective = FindByName("IsEffective");

            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

            public static readonly Field CreatedOn = FindByName("CreatedOn");

            public static readonly Field CreatedBy = FindByName("CreatedBy");

            public static readonly Field CreatedByName = FindByName("CreatedByName");

            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            public static readonly Field AdSpaceType = FindByName("AdSpaceType");

            public static readonly Field SalesModeID = FindByName("SalesModeID");

            /// <summary>
            /// The names passed above mirror the column names in the BindColumn attributes, and the
            /// lookup goes through the table metadata that those attributes describe.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
