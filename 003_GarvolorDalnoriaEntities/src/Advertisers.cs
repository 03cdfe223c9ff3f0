/*
 * Maps rows of the Advertisers table in the MASPBiz connection onto an XCode entity, with typed
 * column properties, a string-keyed indexer and the nested _ class of Field shortcuts used to
 * build queries. Thirty related sets keyed by the advertiser's ID hang off it. Each is loaded on
 * first read and marked as loaded in the Dirtys dictionary. OnDelete reads each set and deletes it
 * before the advertiser row itself. Static finders look advertisers up by ID, login email, safe
 * code, company name or enabled status. The list page uses Search, which validates the sort text,
 * counts matches for the page total and then fetches one page with the same WHERE text from
 * SearchWhere; CheckValueIsExist and CheckDataIsModified back duplicate checks and stale-edit
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.Log;

using Garvolor.Dalnoria.OSS.Business.OssCommon;

namespace Garvolor.Dalnoria.Entities
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>广告主管理(已修改)</summary>
    [Serializable]
    [DataObject]
    [Description("广告主管理")]
    [BindIndex("PK_ADVERTISERS", true, "ID")]
    [BindTable("Advertisers", Description = "广告主管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class Advertisers : BaseDalnoriaEntity<Advertisers>, IAdvertisers
    {
        #region 对象操作

        /// <summary>
        /// Runs when the entity is deleted through the framework. It removes dependent rows before
        /// calling base.OnDelete and passes back that call's return value.
        /// </summary>
        protected override int OnDelete()
        {
            // Each reference goes through the lazy getter below. On an entity whose sets were
            // never read, this issues one query per related table before any delete. A null
            // result, as for an advertiser whose ID is not positive, is skipped rather than
            // deleted.
            if (ADCreatives != null) ADCreatives.Delete();
            if (ADCreativeClickEffectDetails != null) ADCreativeClickEffectDetails.Delete();
            if (ADCreativeStatisticss != null) ADCreativeStatisticss.Delete();
            if (ADCreativeTypeDetails != null) ADCreativeTypeDetails.Delete();
            if (ADDataTrends != null) ADDataTrends.Delete();
            if (ADDelineationAreas != null) ADDelineationAreas.Delete();
            if (ADDeploymentTimes != null) ADDeploymentTimes.Delete();
            if (ADOrders != null) ADOrders.Delete();
            if (ADOrderCreatives != null) ADOrderCreatives.Delete();
            if (ADOrderCreativeClickEffectDetails != null) ADOrderCreativeClickEffectDetails.Delete();
            if (ADOrderCreativeTypeDetails != null) ADOrderCreativeTypeDetails.Delete();
            if (ADOrderDelineationAreas != null) ADOrderDelineationAreas.Delete();
            if (ADOrderDeploymentTimes != null) ADOrderDeploymentTimes.Delete();
            if (ADOrderGoalss != null) ADOrderGoalss.Delete();
            if (ADOrderSpecificAreas != null) ADOrderSpecificAreas.Delete();
            if (ADSpecificAreas != null) ADSpecificAreas.Delete();
            // AdvertisersDetailInfos holds a single entity rather than a list, so this deletes at
            // most one detail row through that entity's own Delete.
            if (AdvertisersDetailInfos != null) AdvertisersDetailInfos.Delete();
            if (AdvertisersRefillRecordss != null) AdvertisersRefillRecordss.Delete();
            if (AdvertisesDetailDataReports != null) AdvertisesDetailDataReports.Delete();
            if (AdvertisingGoalss != null) AdvertisingGoalss.Delete();
            if (AppScreenshots != null) AppScreenshots.Delete();
            if (ASSLoginLogs != null) ASSLoginLogs.Delete();
            if (ASSOperationLogs != null) ASSOperationLogs.Delete();
            if (AudienceAnalysiss != null) AudienceAnalysiss.Delete();
            if (AudienceApplicationAnalysiss != null) AudienceApplicationAnalysiss.Delete();
            if (AudienceAreaAnalysiss != null) AudienceAreaAnalysiss.Delete();
            if (AudienceNetworkAnalysiss != null) AudienceNetworkAnalysiss.Delete();
            if (AudienceNetworkAnalysisISPs != null) AudienceNetworkAnalysisISPs.Delete();
            if (AudiencTerminalAnalysiss != null) AudiencTerminalAnalysiss.Delete();
            if (RealTimeBroadcastLists != null) RealTimeBroadcastLists.Delete();
            // The advertiser row is deleted last, after all thirty dependent sets. If any child
            // Delete throws, this call is never reached and the advertiser row remains.
            return base.OnDelete();
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Backing list for ADCreatives. NonSerialized here and XmlIgnore on the property keep
        /// loaded child rows out of binary and XML serialization, so a deserialized copy starts
        /// with this field null.
        /// </summary>
        [NonSerialized]
        private EntityList<ADCreative> _ADCreatives;
        /// <summary>创意</summary>
        [XmlIgnore]
        public EntityList<ADCreative> ADCreatives
        {
            get
            {
                // Loads only when the cached list is null or empty, the ID is positive and Dirtys
                // has no "ADCreatives" entry. An unsaved advertiser with ID 0 gets null with no
                // query. For ID 42, the first read queries. A second read returns the cached list,
                // even if it is empty, because the Dirtys entry is now present.
                if ((_ADCreatives == null || _ADCreatives.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADCreatives"))
                {
                    // Fetches every creative whose AdvertisersID equals this entity's ID.
                    _ADCreatives = ADCreative.FindAllByAdvertisersID(ID);
                    // Setting this entry is what stops repeat queries. Without it, an advertiser
                    // with no creatives would query again on every read, because the Count == 0
                    // test stays true.
                    Dirtys["ADCreatives"] = true;
                }
                return _ADCreatives;
            }
            // The setter replaces only the cached list and leaves Dirtys alone. Assigning null or
            // an empty list before the first read still lets the getter query. Assigning after the
            // first read keeps the assigned value.
            set { _ADCreatives = value; }
        }

        /// <summary>
        /// Cached click-effect detail rows. They are filled once per instance by
        /// ADCreativeClickEffectDetail.FindAllByAdvertisersID under the Dirtys key
        /// "ADCreativeClickEffectDetails", by the same rule as ADCreatives.
        /// </summary>
        [NonSerialized]
        private EntityList<ADCreativeClickEffectDetail> _ADCreativeClickEffectDetails;
        /// <summary>创意点击效果详情</summary>
        [XmlIgnore]
        public EntityList<ADCreativeClickEffectDetail> ADCreativeClickEffectDetails
        {
            get
            {
                if ((_ADCreativeClickEffectDetails == null || _ADCreativeClickEffectDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADCreativeClickEffectDetails"))
                {
                    _ADCreativeClickEffectDetails = ADCreativeClickEffectDetail.FindAllByAdvertisersID(ID);
                    Dirtys["ADCreativeClickEffectDetails"] = true;
                }
                return _ADCreativeClickEffectDetails;
            }
            set { _ADCreativeClickEffectDetails = value; }
        }

        /// <summary>
        /// Cached statistics rows from ADCreativeStatistics.FindAllByAdvertisersID. The Dirtys key
        /// must be the same string in the test and in the assignment of the getter, or the
        /// load-once flag stops matching.
        /// </summary>
        [NonSerialized]
        private EntityList<ADCreativeStatistics> _ADCreativeStatisticss;
        /// <summary>创意统计</summary>
        [XmlIgnore]
        public EntityList<ADCreativeStatistics> ADCreativeStatisticss
        {
            get
            {
                if ((_ADCreativeStatisticss == null || _ADCreativeStatisticss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADCreativeStatisticss"))
                {
                    _ADCreativeStatisticss = ADCreativeStatistics.FindAllByAdvertisersID(ID);
                    Dirtys["ADCreativeStatisticss"] = true;
                }
                return _ADCreativeStatisticss;
            }
            set { _ADCreativeStatisticss = value; }
        }

        /// <summary>
        /// Creative type detail rows. As with the other sets, an empty result is kept and not
        /// queried again once "ADCreativeTypeDetails" is set in Dirtys.
        /// </summary>
        [NonSerialized]
        private EntityList<ADCreativeTypeDetail> _ADCreativeTypeDetails;
        /// <summary>创意类型详情</summary>
        [XmlIgnore]
        public EntityList<ADCreativeTypeDetail> ADCreativeTypeDetails
        {
            get
            {
                if ((_ADCreativeTypeDetails == null || _ADCreativeTypeDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADCreativeTypeDetails"))
                {
                    _ADCreativeTypeDetails = ADCreativeTypeDetail.FindAllByAdvertisersID(ID);
                    Dirtys["ADCreativeTypeDetails"] = true;
                }
                return _ADCreativeTypeDetails;
            }
            set { _ADCreativeTypeDetails = value; }
        }

        /// <summary>
        /// Data trend rows loaded through ADDataTrend.FindAllByAdvertisersID. OnDelete deletes
        /// whatever this getter returns, so its query decides which trend rows go with the
        /// advertiser.
        /// </summary>
        [NonSerialized]
        private EntityList<ADDataTrend> _ADDataTrends;
        /// <summary>投放效果趋势</summary>
        [XmlIgnore]
        public EntityList<ADDataTrend> ADDataTrends
        {
            get
            {
                if ((_ADDataTrends == null || _ADDataTrends.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADDataTrends"))
                {
                    _ADDataTrends = ADDataTrend.FindAllByAdvertisersID(ID);
                    Dirtys["ADDataTrends"] = true;
                }
                return _ADDataTrends;
            }
            set { _ADDataTrends = value; }
        }

        /// <summary>
        /// Delineation area rows for this advertiser, loaded once per instance by the same ID &gt;
        /// 0 and Dirtys test.
        /// </summary>
        [NonSerialized]
        private EntityList<ADDelineationArea> _ADDelineationAreas;
        /// <summary>标刻地域</summary>
        [XmlIgnore]
        public EntityList<ADDelineationArea> ADDelineationAreas
        {
            get
            {
                if ((_ADDelineationAreas == null || _ADDelineationAreas.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADDelineationAreas"))
                {
                    _ADDelineationAreas = ADDelineationArea.FindAllByAdvertisersID(ID);
                    Dirtys["ADDelineationAreas"] = true;
                }
                return _ADDelineationAreas;
            }
            set { _ADDelineationAreas = value; }
        }

        /// <summary>
        /// Deployment time rows. A list assigned through the setter before the first read is
        /// returned as is when it is non-empty, so no query runs.
        /// </summary>
        [NonSerialized]
        private EntityList<ADDeploymentTime> _ADDeploymentTimes;
        /// <summary>广告投放时间</summary>
        [XmlIgnore]
        public EntityList<ADDeploymentTime> ADDeploymentTimes
        {
            get
            {
                if ((_ADDeploymentTimes == null || _ADDeploymentTimes.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADDeploymentTimes"))
                {
                    _ADDeploymentTimes = ADDeploymentTime.FindAllByAdvertisersID(ID);
                    Dirtys["ADDeploymentTimes"] = true;
                }
                return _ADDeploymentTimes;
            }
            set { _ADDeploymentTimes = value; }
        }

        /// <summary>
        /// Order rows fetched by ADOrder.FindAllByAdvertisersID. OnDelete removes them after the
        /// creative-level sets and before the order-level detail sets.
        /// </summary>
        [NonSerialized]
        private EntityList<ADOrder> _ADOrders;
        /// <summary>广告主订单详细</summary>
        [XmlIgnore]
        public EntityList<ADOrder> ADOrders
        {
            get
            {
                if ((_ADOrders == null || _ADOrders.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrders"))
                {
                    _ADOrders = ADOrder.FindAllByAdvertisersID(ID);
                    Dirtys["ADOrders"] = true;
                }
                return _ADOrders;
            }
            set { _ADOrders = value; }
        }

        /// <summary>
        /// Order creative rows, flagged as loaded under "ADOrderCreatives" after the first fetch.
        /// </summary>
        [NonSerialized]
        private EntityList<ADOrderCreative> _ADOrderCreatives;
        /// <summary>订单创意实体表</summary>
        [XmlIgnore]
        public EntityList<ADOrderCreative> ADOrderCreatives
        {
            get
            {
                if ((_ADOrderCreatives == null || _ADOrderCreatives.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderCreatives"))
                {
                    _ADOrderCreatives = ADOrderCreative.FindAllByAdvertisersID(ID);
                    Dirtys["ADOrderCreatives"] = true;
                }
                return _ADOrderCreatives;
            }
            set { _ADOrderCreatives = value; }
        }

        /// <summary>
        /// Order creative click-effect rows. The loaded flag lives in Dirtys under the property's
        /// own name.
        /// </summary>
        [NonSerialized]
        private EntityList<ADOrderCreativeClickEffectDetail> _ADOrderCreativeClickEffectDetails;
        /// <summary>创意类型详情</summary>
        [XmlIgnore]
        public EntityList<ADOrderCreativeClickEffectDetail> ADOrderCreativeClickEffectDetails
        {
            get
            {
                if ((_ADOrderCreativeClickEffectDetails == null || _ADOrderCreativeClickEffectDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderCreativeClickEffectDetails"))
                {
                    _ADOrderCreativeClickEffectDetails = ADOrderCreativeClickEffectDetail.FindAllByAdvertisersID(ID);
                    Dirtys["ADOrderCreativeClickEffectDetails"] = true;
                }
                return _ADOrderCreativeClickEffectDetails;
            }
            set { _ADOrderCreativeClickEffectDetails = value; }
        }

        /// <summary>
        /// Order creative type detail rows, loaded with the same null-or-empty, positive-ID and
        /// Dirtys test.
        /// </summary>
        [NonSerialized]
        private EntityList<ADOrderCreativeTypeDetail> _ADOrderCreativeTypeDetails;
        /// <summary>创意类型详情</summary>
        [XmlIgnore]
        public EntityList<ADOrderCreativeTypeDetail> ADOrderCreativeTypeDetails
        {
            get
            {
                if ((_ADOrderCreativeTypeDetails == null || _ADOrderCreativeTypeDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderCreativeTypeDetails"))
                {
                    _ADOrderCreativeTypeDetails = ADOrderCreativeTypeDetail.FindAllByAdvertisersID(ID);
                    Dirtys["ADOrderCreativeTypeDetails"] = true;
                }
                return _ADOrderCreativeTypeDetails;
            }
            set { _ADOrderCreativeTypeDetails = value; }
        }

        /// <summary>
        /// Order delineation area rows, fetched once per instance from
        /// ADOrderDelineationArea.FindAllByAdvertisersID.
        /// </summary>
        [NonSerialized]
        private EntityList<ADOrderDelineationArea> _ADOrderDelineationAreas;
        /// <summary>标刻地域(续)</summary>
        [XmlIgnore]
        public EntityList<ADOrderDelineationArea> ADOrderDelineationAreas
        {
            get
            {
                if ((_ADOrderDelineationAreas == null || _ADOrderDelineationAreas.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderDelineationAreas"))
                {
                    _ADOrderDelineationAreas = ADOrderDelineationArea.FindAllByAdvertisersID(ID);
                    Dirtys["ADOrderDelineationAreas"] = true;
                }
                return _ADOrderDelineationAreas;
            }
            set { _ADOrderDelineationAreas = value; }
        }

        /// <summary>
        /// Order deployment time rows. The getter returns null while the advertiser has no positive
        /// ID.
        /// </summary>
        [NonSerialized]
        private EntityList<ADOrderDeploymentTime> _ADOrderDeploymentTimes;
        /// <summary>广告投放时间(续)</summary>
        [XmlIgnore]
        public EntityList<ADOrderDeploymentTime> ADOrderDeploymentTimes
        {
            get
            {
                if ((_ADOrderDeploymentTimes == null || _ADOrderDeploymentTimes.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderDeploymentTimes"))
                {
                    _ADOrderDeploymentTimes = ADOrderDeploymentTime.FindAllByAdvertisersID(ID);
                    Dirtys["ADOrderDeploymentTimes"] = true;
                }
                return _ADOrderDeploymentTimes;
            }
            set { _ADOrderDeploymentTimes = value; }
        }

        /// <summary>
        /// Order goal rows. The doubled s in "ADOrderGoalss" is part of both the property name and
        /// the Dirtys key.
        /// </summary>
        [NonSerialized]
        private EntityList<ADOrderGoals> _ADOrderGoalss;
        /// <summary>订单广告投放目标记录表</summary>
        [XmlIgnore]
        public EntityList<ADOrderGoals> ADOrderGoalss
        {
            get
            {
                if ((_ADOrderGoalss == null || _ADOrderGoalss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderGoalss"))
                {
                    _ADOrderGoalss = ADOrderGoals.FindAllByAdvertisersID(ID);
                    Dirtys["ADOrderGoalss"] = true;
                }
                return _ADOrderGoalss;
            }
            set { _ADOrderGoalss = value; }
        }

        /// <summary>
        /// Order-specific area rows for this advertiser, cached after the first read.
        /// </summary>
        [NonSerialized]
        private EntityList<ADOrderSpecificArea> _ADOrderSpecificAreas;
        /// <summary>订单特定区域定位表</summary>
        [XmlIgnore]
        public EntityList<ADOrderSpecificArea> ADOrderSpecificAreas
        {
            get
            {
                if ((_ADOrderSpecificAreas == null || _ADOrderSpecificAreas.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADOrderSpecificAreas"))
                {
                    _ADOrderSpecificAreas = ADOrderSpecificArea.FindAllByAdvertisersID(ID);
                    Dirtys["ADOrderSpecificAreas"] = true;
                }
                return _ADOrderSpecificAreas;
            }
            set { _ADOrderSpecificAreas = value; }
        }

        /// <summary>
        /// Specific area rows. OnDelete removes them through this getter just before the detail
        /// info entity.
        /// </summary>
        [NonSerialized]
        private EntityList<ADSpecificArea> _ADSpecificAreas;
        /// <summary>特定区域定位</summary>
        [XmlIgnore]
        public EntityList<ADSpecificArea> ADSpecificAreas
        {
            get
            {
                if ((_ADSpecificAreas == null || _ADSpecificAreas.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADSpecificAreas"))
                {
                    _ADSpecificAreas = ADSpecificArea.FindAllByAdvertisersID(ID);
                    Dirtys["ADSpecificAreas"] = true;
                }
                return _ADSpecificAreas;
            }
            set { _ADSpecificAreas = value; }
        }

        /// <summary>
        /// Backing field for one detail-info entity, not a list.
        /// </summary>
        [NonSerialized]
        private AdvertisersDetailInfo _AdvertisersDetailInfos;
        /// <summary>广告主详细信息</summary>
        [XmlIgnore]
        public AdvertisersDetailInfo AdvertisersDetailInfos
        {
            get
            {
                // Unlike the list getters, this tests only for null, since a single entity has no
                // Count. The result of AdvertisersDetailInfo.FindAllByAdvertisersID is assigned
                // straight to one AdvertisersDetailInfo.
                if (_AdvertisersDetailInfos == null && ID > 0 && !Dirtys.ContainsKey("AdvertisersDetailInfos"))
                {
                    _AdvertisersDetailInfos = AdvertisersDetailInfo.FindAllByAdvertisersID(ID);
                    Dirtys["AdvertisersDetailInfos"] = true;
                }
                return _AdvertisersDetailInfos;
            }
            set { _AdvertisersDetailInfos = value; }
        }

        /// <summary>
        /// Refill record rows for the account. They are loaded once per instance; later reads
        /// return the same list object, so new records saved elsewhere do not appear until the
        /// field is replaced.
        /// </summary>
        [NonSerialized]
        private EntityList<AdvertisersRefillRecords> _AdvertisersRefillRecordss;
        /// <summary>广告主帐号充值记录</summary>
        [XmlIgnore]
        public EntityList<AdvertisersRefillRecords> AdvertisersRefillRecordss
        {
            get
            {
                if ((_AdvertisersRefillRecordss == null || _AdvertisersRefillRecordss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AdvertisersRefillRecordss"))
                {
                    _AdvertisersRefillRecordss = AdvertisersRefillRecords.FindAllByAdvertisersID(ID);
                    Dirtys["AdvertisersRefillRecordss"] = true;
                }
                return _AdvertisersRefillRecordss;
            }
            set { _AdvertisersRefillRecordss = value; }
        }

        /// <summary>
        /// Data report rows from AdvertisesDetailDataReport.FindAllByAdvertisersID. Note the
        /// spelling "Advertises" in both the type and the Dirtys key.
        /// </summary>
        [NonSerialized]
        private EntityList<AdvertisesDetailDataReport> _AdvertisesDetailDataReports;
        /// <summary>数据概况数据报表</summary>
        [XmlIgnore]
        public EntityList<AdvertisesDetailDataReport> AdvertisesDetailDataReports
        {
            get
            {
                if ((_AdvertisesDetailDataReports == null || _AdvertisesDetailDataReports.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AdvertisesDetailDataReports"))
                {
                    _AdvertisesDetailDataReports = AdvertisesDetailDataReport.FindAllByAdvertisersID(ID);
                    Dirtys["AdvertisesDetailDataReports"] = true;
                }
                return _AdvertisesDetailDataReports;
            }
            set { _AdvertisesDetailDataReports = value; }
        }

        /// <summary>
        /// Advertising goal rows keyed by this advertiser's ID, cached under "AdvertisingGoalss".
        /// </summary>
        [NonSerialized]
        private EntityList<AdvertisingGoals> _AdvertisingGoalss;
        /// <summary>广告目标(转移到子订单表ADOrder)</summary>
        [XmlIgnore]
        public EntityList<AdvertisingGoals> AdvertisingGoalss
        {
            get
            {
                if ((_AdvertisingGoalss == null || _AdvertisingGoalss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AdvertisingGoalss"))
                {
                    _AdvertisingGoalss = AdvertisingGoals.FindAllByAdvertisersID(ID);
                    Dirtys["AdvertisingGoalss"] = true;
                }
                return _AdvertisingGoalss;
            }
            set { _AdvertisingGoalss = value; }
        }

        /// <summary>
        /// Screenshot rows for this advertiser, loaded once per instance like the other sets.
        /// </summary>
        [NonSerialized]
        private EntityList<AppScreenshot> _AppScreenshots;
        /// <summary>App截图(广告主后台：广告管理创建App截图)</summary>
        [XmlIgnore]
        public EntityList<AppScreenshot> AppScreenshots
        {
            get
            {
                if ((_AppScreenshots == null || _AppScreenshots.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AppScreenshots"))
                {
                    _AppScreenshots = AppScreenshot.FindAllByAdvertisersID(ID);
                    Dirtys["AppScreenshots"] = true;
                }
                return _AppScreenshots;
            }
            set { _AppScreenshots = value; }
        }

        /// <summary>
        /// Login log rows found by AdvertisersID. OnDelete deletes them along with the account.
        /// </summary>
        [NonSerialized]
        private EntityList<ASSLoginLog> _ASSLoginLogs;
        /// <summary>后管用户登录Log</summary>
        [XmlIgnore]
        public EntityList<ASSLoginLog> ASSLoginLogs
        {
            get
            {
                if ((_ASSLoginLogs == null || _ASSLoginLogs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ASSLoginLogs"))
                {
                    _ASSLoginLogs = ASSLoginLog.FindAllByAdvertisersID(ID);
                    Dirtys["ASSLoginLogs"] = true;
                }
                return _ASSLoginLogs;
            }
            set { _ASSLoginLogs = value; }
        }

        /// <summary>
        /// Operation log rows found by AdvertisersID. Like the login logs, they are removed when
        /// the advertiser is deleted.
        /// </summary>
        [NonSerialized]
        private EntityList<ASSOperationLog> _ASSOperationLogs;
        /// <summary>后管用户操作Log</summary>
        [XmlIgnore]
        public EntityList<ASSOperationLog> ASSOperationLogs
        {
            get
            {
                if ((_ASSOperationLogs == null || _ASSOperationLogs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ASSOperationLogs"))
                {
                    _ASSOperationLogs = ASSOperationLog.FindAllByAdvertisersID(ID);
                    Dirtys["ASSOperationLogs"] = true;
                }
                return _ASSOperationLogs;
            }
            set { _ASSOperationLogs = value; }
        }

        /// <summary>
        /// Audience overview rows, cached after the first query for this ID.
        /// </summary>
        [NonSerialized]
        private EntityList<AudienceAnalysis> _AudienceAnalysiss;
        /// <summary>受众分析总览数据</summary>
        [XmlIgnore]
        public EntityList<AudienceAnalysis> AudienceAnalysiss
        {
            get
            {
                if ((_AudienceAnalysiss == null || _AudienceAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceAnalysiss"))
                {
                    _AudienceAnalysiss = AudienceAnalysis.FindAllByAdvertisersID(ID);
                    Dirtys["AudienceAnalysiss"] = true;
                }
                return _AudienceAnalysiss;
            }
            set { _AudienceAnalysiss = value; }
        }

        /// <summary>
        /// Audience application-market rows, fetched from
        /// AudienceApplicationAnalysis.FindAllByAdvertisersID.
        /// </summary>
        [NonSerialized]
        private EntityList<AudienceApplicationAnalysis> _AudienceApplicationAnalysiss;
        /// <summary>受众数据分析-应用市场</summary>
        [XmlIgnore]
        public EntityList<AudienceApplicationAnalysis> AudienceApplicationAnalysiss
        {
            get
            {
                if ((_AudienceApplicationAnalysiss == null || _AudienceApplicationAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceApplicationAnalysiss"))
                {
                    _AudienceApplicationAnalysiss = AudienceApplicationAnalysis.FindAllByAdvertisersID(ID);
                    Dirtys["AudienceApplicationAnalysiss"] = true;
                }
                return _AudienceApplicationAnalysiss;
            }
            set { _AudienceApplicationAnalysiss = value; }
        }

        /// <summary>
        /// Audience area rows, with the same once-only loading keyed by "AudienceAreaAnalysiss".
        /// </summary>
        [NonSerialized]
        private EntityList<AudienceAreaAnalysis> _AudienceAreaAnalysiss;
        /// <summary>受众数据分析-地域</summary>
        [XmlIgnore]
        public EntityList<AudienceAreaAnalysis> AudienceAreaAnalysiss
        {
            get
            {
                if ((_AudienceAreaAnalysiss == null || _AudienceAreaAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceAreaAnalysiss"))
                {
                    _AudienceAreaAnalysiss = AudienceAreaAnalysis.FindAllByAdvertisersID(ID);
                    Dirtys["AudienceAreaAnalysiss"] = true;
                }
                return _AudienceAreaAnalysiss;
            }
            set { _AudienceAreaAnalysiss = value; }
        }

        /// <summary>
        /// Audience network rows. The getter skips the query for IDs that are zero or negative.
        /// </summary>
        [NonSerialized]
        private EntityList<AudienceNetworkAnalysis> _AudienceNetworkAnalysiss;
        /// <summary>受众数据分析-网络</summary>
        [XmlIgnore]
        public EntityList<AudienceNetworkAnalysis> AudienceNetworkAnalysiss
        {
            get
            {
                if ((_AudienceNetworkAnalysiss == null || _AudienceNetworkAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceNetworkAnalysiss"))
                {
                    _AudienceNetworkAnalysiss = AudienceNetworkAnalysis.FindAllByAdvertisersID(ID);
                    Dirtys["AudienceNetworkAnalysiss"] = true;
                }
                return _AudienceNetworkAnalysiss;
            }
            set { _AudienceNetworkAnalysiss = value; }
        }

        /// <summary>
        /// Audience network carrier rows, loaded and cached by the same rule.
        /// </summary>
        [NonSerialized]
        private EntityList<AudienceNetworkAnalysisISP> _AudienceNetworkAnalysisISPs;
        /// <summary>受众分析-网络-运营商</summary>
        [XmlIgnore]
        public EntityList<AudienceNetworkAnalysisISP> AudienceNetworkAnalysisISPs
        {
            get
            {
                if ((_AudienceNetworkAnalysisISPs == null || _AudienceNetworkAnalysisISPs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudienceNetworkAnalysisISPs"))
                {
                    _AudienceNetworkAnalysisISPs = AudienceNetworkAnalysisISP.FindAllByAdvertisersID(ID);
                    Dirtys["AudienceNetworkAnalysisISPs"] = true;
                }
                return _AudienceNetworkAnalysisISPs;
            }
            set { _AudienceNetworkAnalysisISPs = value; }
        }

        /// <summary>
        /// Terminal analysis rows. The type name AudiencTerminalAnalysis lacks an e, and the
        /// property and Dirtys key follow it exactly.
        /// </summary>
        [NonSerialized]
        private EntityList<AudiencTerminalAnalysis> _AudiencTerminalAnalysiss;
        /// <summary>受众分析-终端</summary>
        [XmlIgnore]
        public EntityList<AudiencTerminalAnalysis> AudiencTerminalAnalysiss
        {
            get
            {
                if ((_AudiencTerminalAnalysiss == null || _AudiencTerminalAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("AudiencTerminalAnalysiss"))
                {
                    _AudiencTerminalAnalysiss = AudiencTerminalAnalysis.FindAllByAdvertisersID(ID);
                    Dirtys["AudiencTerminalAnalysiss"] = true;
                }
                return _AudiencTerminalAnalysiss;
            }
            set { _AudiencTerminalAnalysiss = value; }
        }

        /// <summary>
        /// Real-time broadcast rows, the last set OnDelete removes before deleting the advertiser
        /// itself.
        /// </summary>
        [NonSerialized]
        private EntityList<RealTimeBroadcastList> _RealTimeBroadcastLists;
        /// <summary>实时播报</summary>
        [XmlIgnore]
        public EntityList<RealTimeBroadcastList> RealTimeBroadcastLists
        {
            get
            {
                if ((_RealTimeBroadcastLists == null || _RealTimeBroadcastLists.Count == 0) && ID > 0 && !Dirtys.ContainsKey("RealTimeBroadcastLists"))
                {
                    _RealTimeBroadcastLists = RealTimeBroadcastList.FindAllByAdvertisersID(ID);
                    Dirtys["RealTimeBroadcastLists"] = true;
                }
                return _RealTimeBroadcastLists;
            }
            // As with every set here, assigning this property changes only the cached field, not
            // the Dirtys flag.
            set { _RealTimeBroadcastLists = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static Advertisers FindByID(Int64 id)
        {
            // Meta.Count is the table's row count as seen by the entity metadata. Above 5000 rows
            // the lookup queries by ID; otherwise it searches the in-memory entity cache. With
            // 4,800 rows this finds the entity in the cache; with 5,001 it runs a database Find.
            if (Meta.Count > 5000)
                return Find(new String[] { _.ID }, new Object[] { id });

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// Builds WHERE text for a free-text key. A null or empty key leaves the expression blank,
        /// so nothing is filtered. Otherwise SearchWhereByKeys from the base class appends its
        /// conditions to exp.Builder before the expression is returned as a String.
        /// </summary>
        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }

       /// <summary>
       /// 通过登录账号Email获取一条记录(已修改)
       /// </summary>
       /// <param name="LoginAccountEmail"></param>
       /// <returns></returns>
        public static Advertisers FindByLoginAccountEmail(string LoginAccountEmail)
        {
            Advertisers entity = null;
            // Matches only an account with this email that has Status 2 (enabled by the Status
            // column's own description), is effective and is not flagged deleted. An unactivated
            // or disabled account with the same email is not returned.
            entity =Advertisers.Find(new string[] { _.LoginAccountEmail, _.Status, _.IsEffective, _.DeletionStateCode }, new object[] { LoginAccountEmail, 2, 1, 0 });
            return entity;
        }

        /// <summary>
        /// 根据安全码查找
        /// </summary>
        /// <param name="SafeCode"></param>
        /// <returns></returns>
        public static Advertisers FindBySafeCode(string SafeCode)
        {
            // Starts as a blank entity with ID 0, which is what the method returns when nothing
            // matches. Callers must test the ID rather than test for null.
            Advertisers entity = new Advertisers();
            try
            {
                // A null code becomes an empty string, and single quotes are doubled so the value
                // stays inside the quoted literal: O'Neil becomes O''Neil. There is no Status
                // condition, so unactivated accounts still match as long as they are effective and
                // not flagged deleted.
                string sqlStr2 = string.Format(" SafeCode='{0}' and IsEffective=1 and DeletionStateCode=0", (SafeCode ?? string.Empty).Replace("'", "''"));

                // Fetches every match, highest ID first. The zero start and row limits are the
                // same pair GetAll uses to take its whole result.
                List<Advertisers> ilist = Advertisers.FindAll(sqlStr2, "Id desc", "", 0, 0).ToList<Advertisers>();
                // Each pass overwrites entity, so the result is the last row in descending order,
                // which is the lowest ID among the matches. Matches with IDs 30 and 12 return the
                // row with ID 12.
                foreach (Advertisers iData in ilist)
                {
                    entity = iData;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return entity;
        }

        /// <summary>
        /// 根据广告主账号id获取账户表的所有信息（已修改）
        /// </summary>
        /// <param name="AdvertisersID"></param>
        /// <returns></returns>
        public static Advertisers GetAccountcAll(long AdvertisersID)
        {
            // Plain lookup by primary key with no cache and no Status, IsEffective or
            // DeletionStateCode filter, so disabled or deletion-flagged accounts are returned too.
            Advertisers p = Advertisers.Find(_.ID, AdvertisersID);
            return p;

        }
        /// <summary>
        /// 所有正常状态的广告主
        /// </summary>
        /// <returns></returns>
         public static System.Collections.Generic.List<Advertisers> GetAll()
         {
             System.Collections.Generic.List<Advertisers> ilist = new List<Advertisers>();
             try
             {
                 // Same enabled, effective, not-deleted filter as FindByLoginAccountEmail, without
                 // the email. The format call has no arguments, so the text passes through
                 // unchanged.
                 string sqlStr2 = string.Format(" Status=2 and IsEffective=1 and DeletionStateCode=0");

                 ilist = Advertisers.FindAll(sqlStr2, "Id desc", "", 0, 0).ToList<Advertisers>();
             }
             catch (Exception)
             {
                 throw;
             }
             return ilist;
 }
        #region 自定义查询
        /// <summary>
        /// 广告主列表页面 查询（已修改）
        /// </summary>
        /// <param name="selectOperation">模糊查询条件下标</param>
        /// <param name="status">状态</param>
        /// <param name="oprationWhere">模糊查询条件值</param>
        /// <param name="orderClause">排序</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="pageIndex">第几页</param>
        /// <param name="pageSize">每页条数</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<Advertisers> Search(OssEnum.AdvertisersUserSelectIndex selectOperation, OssEnum.AdvertisersUserStatus status, string oprationWhere, string orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<Advertisers> entityList = null;
            try
            {
                // CheckOrderClause returns null for anything other than a comma-separated list of
                // this table's column names, each with an optional ASC or DESC. Only such names
                // and directions reach the ORDER BY text.
                orderClause = CheckOrderClause(orderClause);
                if (string.IsNullOrEmpty(orderClause))
                {
                    // The default order, used for null, empty or rejected sort text, puts the most
                    // recently modified rows first. Casting the Field to String yields the column
                    // name.
                    orderClause = (String)_.ModifiedOn + " DESC";
                }

                // The count uses the same WHERE text as the page query, and GetPageCount from the
                // base class turns that count and pageSize into the page total. Because this runs
                // first, the caller's ref variable is already updated if the page query later
                // throws.
                totalPageCount = GetPageCount(SearchCount(selectOperation, status, oprationWhere, null, 0, 0), pageSize);

                // The start row is (pageIndex − 1) × pageSize, so pageIndex is 1-based. Page 3 at
                // 20 rows per page starts at row 40 and takes 20 rows.
                entityList = FindAll(
                     SearchWhere(selectOperation, status, oprationWhere),
                     orderClause,
                     null,
                     (pageIndex - 1) * pageSize,
                     pageSize
                );
            }
            catch (Exception)
            {
                throw;
            }
            return entityList;
        }
        /// <summary>
        /// 广告主列表页面 查询条数（已修改）
        /// </summary>
        /// <param name="selectOperation">模糊查询条件下标</param>
        /// <param name="status">状态</param>
        /// <param name="oprationWhere">模糊查询条件值</param>
        /// <param name="orderClause">排序</param>
        /// <param name="startRowIndex">起始条数</param>
        /// <param name="maximumRows">最大条数</param>
        /// <returns></returns>
        public static int SearchCount(OssEnum.AdvertisersUserSelectIndex selectOperation, OssEnum.AdvertisersUserStatus status, string oprationWhere, string orderClause, int startRowIndex, int maximumRows)
        {
            // Counts all rows that match the selectOperation, status and oprationWhere filters,
            // with no ordering or paging applied.
            return FindCount(SearchWhere(selectOperation, status, oprationWhere), null, null, 0, 0);
        }

        /// <summary>
        /// 排序子句只允许本表字段名加可选的ASC/DESC，否则返回null
        /// </summary>
        /// <param name="orderClause"></param>
        /// <returns></returns>
        private static string CheckOrderClause(string orderClause)
        {
            // Null or empty text passes through unchanged, and Search then substitutes its
            // ModifiedOn DESC default.
            if (string.IsNullOrEmpty(orderClause)) return orderClause;
            // Each comma-separated item is checked on its own, and one failing item rejects the
            // whole clause.
            foreach (string item in orderClause.Split(','))
            {
                // Splits on spaces and tabs with empty entries dropped, so "ID   DESC" gives two
                // tokens. "ID DESC X" gives three and is rejected. A trailing comma, as in "ID,",
                // leaves an empty item with zero tokens, so the result is null.
                string[] parts = item.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2) return null;
                // Surrounding square brackets are stripped before the lookup, so "[CompanyName]"
                // is checked as CompanyName against the table's column metadata.
                string name = parts[0].TrimStart('[').TrimEnd(']');
                if (string.IsNullOrEmpty(name) || Meta.Table.FindByName(name) == null) return null;
                // The direction is optional and case-insensitive. "ModifiedOn desc" passes, while
                // "ModifiedOn DOWN" makes the method return null.
                if (parts.Length == 2
                    && !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase)
                    && !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return null;
            }
            // Once every item passes, the caller's text is returned exactly as given, brackets and
            // spacing included.
            return orderClause;
        }
        /// <summary>
        /// 查询条件（已修改）
        /// </summary>
        /// <param name="selectIndex"></param>
        /// <param name="status"></param>
        /// <param name="oprationWhere"></param>
        /// <returns></returns>
        private static string SearchWhere(OssEnum.AdvertisersUserSelectIndex selectIndex, OssEnum.AdvertisersUserStatus status, string oprationWhere)

        {
            StringBuilder sb = new StringBuilder();
            // Seeding with "1 = 1" lets each later condition start with " AND " whether or not an
            // earlier one was added. With no filters at all, the WHERE text is just this and
            // matches every row.
            sb.Append(string.Format(" 1 = 1"));
            // At most one text column is searched, chosen by selectIndex. Empty search text, or a
            // selectIndex other than the three cases, adds no text condition.
            switch (selectIndex)
            {
                case OssEnum.AdvertisersUserSelectIndex.CompanyName:
                    if (!string.IsNullOrEmpty(oprationWhere))
                    {
                        // The search text goes through SafeSql from the base class and is wrapped
                        // in % for a contains match: "tech" gives CompanyName LIKE '%tech%'.
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.CompanyName, SafeSql(oprationWhere));
                    }
                    break;
                case OssEnum.AdvertisersUserSelectIndex.ResponsibilityPersonal:
                    if (!string.IsNullOrEmpty(oprationWhere))
                    {
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.ResponsibilityPersonal, SafeSql(oprationWhere));
                    }
                    break;
                case OssEnum.AdvertisersUserSelectIndex.LoginEmail:
                    if (!string.IsNullOrEmpty(oprationWhere))
                    {
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.LoginAccountEmail, SafeSql(oprationWhere));
                    }
                    break;
                default:
                    break;
            }
            // A Status condition is added only for the five listed members, each comparing Status
            // with the enum's integer value. Any other value leaves status unrestricted. Unlike
            // GetAll, no IsEffective or DeletionStateCode condition is added here. For
            // CompanyName, "abc" and Disabled the result is " 1 = 1 AND CompanyName LIKE '%abc%'
            // AND Status = n ", where n is (int)Disabled.
            switch (status)
            {
                case OssEnum.AdvertisersUserStatus.ActivateFailure:
                    sb.AppendFormat(" AND {0} = {1} ", _.Status, (int)status);
                    break;
                case OssEnum.AdvertisersUserStatus.Delete:
                    sb.AppendFormat(" AND {0} = {1} ", _.Status, (int)status);
                    break;
                case OssEnum.AdvertisersUserStatus.Disabled:
                    sb.AppendFormat(" AND {0} = {1} ", _.Status, (int)status);
                    break;
                case OssEnum.AdvertisersUserStatus.Enabled:
                    sb.AppendFormat(" AND {0} = {1} ", _.Status, (int)status);
                    break;
                case OssEnum.AdvertisersUserStatus.NotActivate:
                    sb.AppendFormat(" AND {0} = {1} ", _.Status, (int)status);
                    break;
                default:
                    break;
            }
            return sb.ToString();
        }

        /// <summary>
        /// 根据查询条件判断是否有重复数据（已修改）
        /// </summary>
        /// <param name="iCodeKey">查询类型[LoginAccountName,CompanyName]</param>
        /// <param name="iCodeValue">查询类型值</param>
        /// <param name="iEntityId">修改需要传id</param>
        /// <returns></returns>
        public static bool CheckValueIsExist(string iCodeKey, string iCodeValue, long iEntityId)
        {
            EntityList<Advertisers> iEntityList = null;
            // iCodeKey is used as the column name to match, and only effective rows not flagged
            // deleted are considered. The value is passed through SafeSql before the comparison.
            iEntityList = Advertisers.FindAll(new string[] { iCodeKey, _.IsEffective, _.DeletionStateCode }, new object[] { BaseDalnoriaEntity<Advertisers>.SafeSql(iCodeValue), true, false });
            // No matching rows means no duplicate, so the method falls through and returns false.
            if (iEntityList != null && iEntityList.Count > 0)
            {
                // A positive iEntityId is the record being edited, so a single match that is that
                // record is not a duplicate. Editing ID 7 with a sole match of ID 7 gives false. A
                // sole match of ID 9 gives true, and matches of 7 and 9 give true through the
                // count test.
                if (iEntityId > 0)
                {
                    if (iEntityList.Count > 1)
                    {
                        return true;
                    }
                    else if (iEntityId != iEntityList[0].ID)
                    {
                        return true;
                    }
                }
                else
                {
                    // With an ID of zero or less, as for a record being created, any existing
                    // match counts as a duplicate.
                    if (iEntityList.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 根据更新时间判断数据是否修改，或者已经删除（已修改）
        /// </summary>
        /// <param name="iCheckData"></param>
        /// <returns></returns>
        public static int CheckDataIsModified(Advertisers iCheckData)
        {
            // Re-reads the stored row only if it is still effective and not flagged deleted.
            // iCheckData must not be null, because its ID and ModifiedOn are read directly.
            Advertisers p = Advertisers.Find(new String[] { _.ID, _.IsEffective, _.DeletionStateCode }, new Object[] { iCheckData.ID, true, false });
            if (null != p)
            {
                // Compares at whole-second precision through the formatted strings, so differences
                // in milliseconds do not count. Stored 10:15:30.200 against held 10:15:30.900
                // gives 0; 10:15:31 against 10:15:30 gives 1.
                if (!p.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss").Equals(iCheckData.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss")))
                {
                    return 1;
                }
            }
            else
            {
                // 2 means the row is gone, flagged deleted or marked ineffective. 1 means it
                // changed since the caller loaded it, and 0 means it is unchanged.
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// 根据名字查找
        /// </summary>
        /// <returns></returns>
        public static List<Advertisers> FindByName(string name)
        {
            List<Advertisers> entityList = null;
            // With no name there is no filter, so every advertiser is returned regardless of
            // Status, IsEffective or DeletionStateCode.
            string strSql = " 1=1";
            if (!string.IsNullOrEmpty(name))
            {
                strSql += string.Format(" AND CompanyName LIKE '%{0}%'", SafeSql(name));
            }
            // Only the ID and CompanyName columns are selected, so the other properties of the
            // returned entities keep their CLR defaults: null strings, zero numbers,
            // DateTime.MinValue.
            entityList= FindAll(strSql, null, "[ID],[CompanyName]", 0, 0);
            return entityList; 
        }
        #endregion
        #endregion

        #region 属性
        /// <summary>
        /// Backing field for the key. DataObjectField marks it as primary key and identity, so the
        /// database assigns it on insert. The lazy getters above stay empty until it is positive.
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
            // Every property setter follows this pattern. OnPropertyChanging from the base class
            // can veto the change by returning false, in which case the field keeps its old value
            // and OnPropertyChanged is not raised. The indexer setter below writes fields directly
            // and skips both calls.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Login email, nvarchar(150). FindByLoginAccountEmail matches it together with Status 2,
        /// IsEffective and DeletionStateCode, and SearchWhere can run a contains search on it.
        /// </summary>
        private String _LoginAccountEmail;
        /// <summary>登录账号邮箱</summary>
        [DisplayName("登录账号邮箱")]
        [Description("登录账号邮箱")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(2, "LoginAccountEmail", "登录账号邮箱", null, "nvarchar(150)", 0, 0, true)]
        public virtual String LoginAccountEmail
        {
            get { return _LoginAccountEmail; }
            set { if (OnPropertyChanging("LoginAccountEmail", value)) { _LoginAccountEmail = value; OnPropertyChanged("LoginAccountEmail"); } }
        }

        /// <summary>
        /// Stored as an nvarchar(300) column; nothing in this class transforms the value before it
        /// is stored.
        /// </summary>
        private String _Pwd;
        /// <summary>密码</summary>
        [DisplayName("密码")]
        [Description("密码")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(3, "Pwd", "密码", null, "nvarchar(300)", 0, 0, true)]
        public virtual String Pwd
        {
            get { return _Pwd; }
            set { if (OnPropertyChanging("Pwd", value)) { _Pwd = value; OnPropertyChanged("Pwd"); } }
        }

        /// <summary>
        /// Company name, the column searched by FindByName and by the CompanyName branch of
        /// SearchWhere.
        /// </summary>
        private String _CompanyName;
        /// <summary>公司名称</summary>
        [DisplayName("公司名称")]
        [Description("公司名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "CompanyName", "公司名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String CompanyName
        {
            get { return _CompanyName; }
            set { if (OnPropertyChanging("CompanyName", value)) { _CompanyName = value; OnPropertyChanged("CompanyName"); } }
        }

        private String _BusinessLicenseUrl;
        /// <summary>营业执照机构代码证复印件地址</summary>
        [DisplayName("营业执照机构代码证复印件地址")]
        [Description("营业执照机构代码证复印件地址")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(5, "BusinessLicenseUrl", "营业执照机构代码证复印件地址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String BusinessLicenseUrl
        {
            get { return _BusinessLicenseUrl; }
            set { if (OnPropertyChanging("BusinessLicenseUrl", value)) { _BusinessLicenseUrl = value; OnPropertyChanged("BusinessLicenseUrl"); } }
        }

        /// <summary>
        /// CompanyAddress is flagged nullable by the third DataObjectField argument, unlike the
        /// name, licence and ID-card fields around it.
        /// </summary>
        private String _CompanyAddress;
        /// <summary>公司地址</summary>
        [DisplayName("公司地址")]
        [Description("公司地址")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(6, "CompanyAddress", "公司地址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String CompanyAddress
        {
            get { return _CompanyAddress; }
            set { if (OnPropertyChanging("CompanyAddress", value)) { _CompanyAddress = value; OnPropertyChanged("CompanyAddress"); } }
        }

        /// <summary>
        /// Responsible person's name, nvarchar(50). SearchWhere can run a contains search on it.
        /// </summary>
        private String _ResponsibilityPersonal;
        /// <summary>负责人姓名</summary>
        [DisplayName("负责人姓名")]
        [Description("负责人姓名")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(7, "ResponsibilityPersonal", "负责人姓名", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ResponsibilityPersonal
        {
            get { return _ResponsibilityPersonal; }
            set { if (OnPropertyChanging("ResponsibilityPersonal", value)) { _ResponsibilityPersonal = value; OnPropertyChanged("ResponsibilityPersonal"); } }
        }

        private String _IDCardsUrl;
        /// <summary>负责人身份证复印件地址</summary>
        [DisplayName("负责人身份证复印件地址")]
        [Description("负责人身份证复印件地址")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(8, "IDCardsUrl", "负责人身份证复印件地址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String IDCardsUrl
        {
            get { return _IDCardsUrl; }
            set { if (OnPropertyChanging("IDCardsUrl", value)) { _IDCardsUrl = value; OnPropertyChanged("IDCardsUrl"); } }
        }

        /// <summary>
        /// Mobile, Tel, Tax, PostCode and Website are all nullable nvarchar(100) columns, as their
        /// DataObjectField and BindColumn arguments show.
        /// </summary>
        private String _Mobile;
        /// <summary>手机号码</summary>
        [DisplayName("手机号码")]
        [Description("手机号码")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(9, "Mobile", "手机号码", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Mobile
        {
            get { return _Mobile; }
            set { if (OnPropertyChanging("Mobile", value)) { _Mobile = value; OnPropertyChanged("Mobile"); } }
        }

        private String _Tel;
        /// <summary>固定电话</summary>
        [DisplayName("固定电话")]
        [Description("固定电话")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(10, "Tel", "固定电话", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Tel
        {
            get { return _Tel; }
            set { if (OnPropertyChanging("Tel", value)) { _Tel = value; OnPropertyChanged("Tel"); } }
        }

        private String _Tax;
        /// <summary>传真</summary>
        [DisplayName("传真")]
        [Description("传真")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(11, "Tax", "传真", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Tax
        {
            get { return _Tax; }
            set { if (OnPropertyChanging("Tax", value)) { _Tax = value; OnPropertyChanged("Tax"); } }
        }

        private String _PostCode;
        /// <summary>邮编</summary>
        [DisplayName("邮编")]
        [Description("邮编")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(12, "PostCode", "邮编", null, "nvarchar(100)", 0, 0, true)]
        public virtual String PostCode
        {
            get { return _PostCode; }
            set { if (OnPropertyChanging("PostCode", value)) { _PostCode = value; OnPropertyChanged("PostCode"); } }
        }

        private String _Website;
        /// <summary>公司网址</summary>
        [DisplayName("公司网址")]
        [Description("公司网址")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(13, "Website", "公司网址", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Website
        {
            get { return _Website; }
            set { if (OnPropertyChanging("Website", value)) { _Website = value; OnPropertyChanged("Website"); } }
        }

        /// <summary>
        /// Non-nullable datetime. If never assigned, the CLR default DateTime.MinValue is what the
        /// entity holds.
        /// </summary>
        private DateTime _RegisterDate;
        /// <summary>注册日期</summary>
        [DisplayName("注册日期")]
        [Description("注册日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(14, "RegisterDate", "注册日期", null, "datetime", 3, 0, false)]
        public virtual DateTime RegisterDate
        {
            get { return _RegisterDate; }
            set { if (OnPropertyChanging("RegisterDate", value)) { _RegisterDate = value; OnPropertyChanged("RegisterDate"); } }
        }

        /// <summary>
        /// Login counter. Its BindColumn default value is "0".
        /// </summary>
        private Int32 _LoginNum;
        /// <summary>登录次数</summary>
        [DisplayName("登录次数")]
        [Description("登录次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "LoginNum", "登录次数", "0", "int", 10, 0, false)]
        public virtual Int32 LoginNum
        {
            get { return _LoginNum; }
            set { if (OnPropertyChanging("LoginNum", value)) { _LoginNum = value; OnPropertyChanged("LoginNum"); } }
        }

        private String _LastIP;
        /// <summary>上次登录IP</summary>
        [DisplayName("上次登录IP")]
        [Description("上次登录IP")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(16, "LastIP", "上次登录IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String LastIP
        {
            get { return _LastIP; }
            set { if (OnPropertyChanging("LastIP", value)) { _LastIP = value; OnPropertyChanged("LastIP"); } }
        }

        /// <summary>
        /// Marked nullable in DataObjectField, but the property is a non-nullable DateTime, so it
        /// can never hold null itself.
        /// </summary>
        private DateTime _LastLoginTtime;
        /// <summary>上次登录时间</summary>
        [DisplayName("上次登录时间")]
        [Description("上次登录时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(17, "LastLoginTtime", "上次登录时间", null, "datetime", 3, 0, false)]
        public virtual DateTime LastLoginTtime
        {
            get { return _LastLoginTtime; }
            set { if (OnPropertyChanging("LastLoginTtime", value)) { _LastLoginTtime = value; OnPropertyChanged("LastLoginTtime"); } }
        }

        private String _CurrentLoginIP;
        /// <summary>本次登录IP</summary>
        [DisplayName("本次登录IP")]
        [Description("本次登录IP")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(18, "CurrentLoginIP", "本次登录IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CurrentLoginIP
        {
            get { return _CurrentLoginIP; }
            set { if (OnPropertyChanging("CurrentLoginIP", value)) { _CurrentLoginIP = value; OnPropertyChanged("CurrentLoginIP"); } }
        }

        private DateTime _CurrentLoginTime;
        /// <summary>本次登录时间</summary>
        [DisplayName("本次登录时间")]
        [Description("本次登录时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(19, "CurrentLoginTime", "本次登录时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CurrentLoginTime
        {
            get { return _CurrentLoginTime; }
            set { if (OnPropertyChanging("CurrentLoginTime", value)) { _CurrentLoginTime = value; OnPropertyChanged("CurrentLoginTime"); } }
        }

        /// <summary>
        /// The code FindBySafeCode looks up, with ExpiredTime stored alongside it.
        /// </summary>
        private String _SafeCode;
        /// <summary>安全码（激活或忘记密码）</summary>
        [DisplayName("安全码激活或忘记密码")]
        [Description("安全码（激活或忘记密码）")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(20, "SafeCode", "安全码（激活或忘记密码）", null, "nvarchar(100)", 0, 0, true)]
        public virtual String SafeCode
        {
            get { return _SafeCode; }
            set { if (OnPropertyChanging("SafeCode", value)) { _SafeCode = value; OnPropertyChanged("SafeCode"); } }
        }

        private DateTime _ExpiredTime;
        /// <summary>过期时间（激活或忘记密码）</summary>
        [DisplayName("过期时间激活或忘记密码")]
        [Description("过期时间（激活或忘记密码）")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(21, "ExpiredTime", "过期时间（激活或忘记密码）", null, "datetime", 3, 0, false)]
        public virtual DateTime ExpiredTime
        {
            get { return _ExpiredTime; }
            set { if (OnPropertyChanging("ExpiredTime", value)) { _ExpiredTime = value; OnPropertyChanged("ExpiredTime"); } }
        }

        /// <summary>
        /// Manager reference stored as a nullable bigint column. No lookup in this class reads it.
        /// </summary>
        private Int64 _CustomerManagerID;
        /// <summary>客户经理ID</summary>
        [DisplayName("客户经理ID")]
        [Description("客户经理ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(22, "CustomerManagerID", "客户经理ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CustomerManagerID
        {
            get { return _CustomerManagerID; }
            set { if (OnPropertyChanging("CustomerManagerID", value)) { _CustomerManagerID = value; OnPropertyChanged("CustomerManagerID"); } }
        }

        /// <summary>
        /// SearchWhere compares this column with the integer values of
        /// OssEnum.AdvertisersUserStatus, while FindByLoginAccountEmail and GetAll use the literal
        /// 2.
        /// </summary>
        private Int32 _Status;
        /// <summary>状态(0：未激活  1：激活失败 2：已启用  3：已停用 4：已删除)</summary>
        [DisplayName("状态0：未激活1：激活失败2：已启用3：已停用4：已删除")]
        [Description("状态(0：未激活  1：激活失败 2：已启用  3：已停用 4：已删除)")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "Status", "状态(0：未激活  1：激活失败 2：已启用  3：已停用 4：已删除)", "0", "int", 10, 0, false)]
        public virtual Int32 Status
        {
            get { return _Status; }
            set { if (OnPropertyChanging("Status", value)) { _Status = value; OnPropertyChanged("Status"); } }
        }

        /// <summary>
        /// Bit column whose default value is "1". Queries here pass it as true or as 1.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(24, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Bit flag whose default value is "0". Every finder except GetAccountcAll, FindByID and
        /// FindByName filters on it being false. OnDelete, by contrast, removes rows outright.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(25, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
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
        [BindColumn(26, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private String _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(27, "CreatedBy", "创建者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(28, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Drives the default sort order in Search and the second-precision staleness test in
        /// CheckDataIsModified.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(29, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private String _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(30, "ModifiedBy", "修改者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(31, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        /// <summary>
        /// The column default is SQL Server's newid(), which generates a GUID value when an insert
        /// supplies none.
        /// </summary>
        private String _Code;
        /// <summary>货号</summary>
        [DisplayName("货号")]
        [Description("货号")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(32, "Code", "货号", "newid()", "varchar(50)", 0, 0, false)]
        public virtual String Code
        {
            get { return _Code; }
            set { if (OnPropertyChanging("Code", value)) { _Code = value; OnPropertyChanged("Code"); } }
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
                // Returns the raw backing field, boxed, for an exact, case-sensitive property
                // name. Any other name is passed to base[name].
                switch (name)
                {
                    case "ID": return _ID;
                    case "LoginAccountEmail": return _LoginAccountEmail;
                    case "Pwd": return _Pwd;
                    case "CompanyName": return _CompanyName;
                    case "BusinessLicenseUrl": return _BusinessLicenseUrl;
                    case "CompanyAddress": return _CompanyAddress;
                    case "ResponsibilityPersonal": return _ResponsibilityPersonal;
                    case "IDCardsUrl": return _IDCardsUrl;
                    case "Mobile": return _Mobile;
                    case "Tel": return _Tel;
                    case "Tax": return _Tax;
                    case "PostCode": return _PostCode;
                    case "Website": return _Website;
                    case "RegisterDate": return _RegisterDate;
                    case "LoginNum": return _LoginNum;
                    case "LastIP": return _LastIP;
                    case "LastLoginTtime": return _LastLoginTtime;
                    case "CurrentLoginIP": return _CurrentLoginIP;
                    case "CurrentLoginTime": return _CurrentLoginTime;
                    case "SafeCode": return _SafeCode;
                    case "ExpiredTime": return _ExpiredTime;
                    case "CustomerManagerID": return _CustomerManagerID;
                    case "Status": return _Status;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    case "Code": return _Code;
                    default: return base[name];
                }
            }
            set
            {
                // Converts through System.Convert and assigns the backing field without
                // OnPropertyChanging or OnPropertyChanged. A null value gives 0, an empty string,
                // DateTime.MinValue or false, depending on the target type.
                switch (name)
                {
                    // Convert.ToInt64 turns "42" into 42 but throws FormatException for
                    // non-numeric text and OverflowException past the Int64 range.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "LoginAccountEmail": _LoginAccountEmail = Convert.ToString(value); break;
                    case "Pwd": _Pwd = Convert.ToString(value); break;
                    case "CompanyName": _CompanyName = Convert.ToString(value); break;
                    case "BusinessLicenseUrl": _BusinessLicenseUrl = Convert.ToString(value); break;
                    case "CompanyAddress": _CompanyAddress = Convert.ToString(value); break;
                    case "ResponsibilityPersonal": _ResponsibilityPersonal = Convert.ToString(value); break;
                    case "IDCardsUrl": _IDCardsUrl = Convert.ToString(value); break;
                    case "Mobile": _Mobile = Convert.ToString(value); break;
                    case "Tel": _Tel = Convert.ToString(value); break;
                    case "Tax": _Tax = Convert.ToString(value); break;
                    case "PostCode": _PostCode = Convert.ToString(value); break;
                    case "Website": _Website = Convert.ToString(value); break;
                    case "RegisterDate": _RegisterDate = Convert.ToDateTime(value); break;
                    case "LoginNum": _LoginNum = Convert.ToInt32(value); break;
                    case "LastIP": _LastIP = Convert.ToString(value); break;
                    case "LastLoginTtime": _LastLoginTtime = Convert.ToDateTime(value); break;
                    case "CurrentLoginIP": _CurrentLoginIP = Convert.ToString(value); break;
                    case "CurrentLoginTime": _CurrentLoginTime = Convert.ToDateTime(value); break;
                    case "SafeCode": _SafeCode = Convert.ToString(value); break;
                    case "ExpiredTime": _ExpiredTime = Convert.ToDateTime(value); break;
                    case "CustomerManagerID": _CustomerManagerID = Convert.ToInt64(value); break;
                    case "Status": _Status = Convert.ToInt32(value); break;
                    // Convert.ToBoolean takes a bool, a number (non-zero is true) or the text
                    // "True" or "False". The text "1" throws FormatException.
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToString(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToString(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    case "Code": _Code = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告主管理字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is resolved once, when the nested type initializes, from the table
            /// metadata by column name. The code here puts these Fields into SQL text through
            /// string formatting and an explicit String cast, and passes them in the name arrays
            /// given to Find and FindAll.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field LoginAccountEmail = FindByName("LoginAccountEmail");
            public static readonly Field Pwd = FindByName("Pwd");
            public static readonly Field CompanyName = FindByName("CompanyName");
            public static readonly Field BusinessLicenseUrl = FindByName("BusinessLicenseUrl");
            public static readonly Field CompanyAddress = FindByName("CompanyAddress");
            public static readonly Field ResponsibilityPersonal = FindByName("ResponsibilityPersonal");
            public static readonly Field IDCardsUrl = FindByName("IDCardsUrl");
            public static readonly Field Mobile = FindByName("Mobile");
            public static readonly Field Tel = FindByName("Tel");
            public static readonly Field Tax = FindByName("Tax");
            public static readonly Field PostCode = FindByName("PostCode");
            public static readonly Field Website = FindByName("Website");
            public static readonly Field RegisterDate = FindByName("RegisterDate");
            public static readonly Field LoginNum = FindByName("LoginNum");
            public static readonly Field LastIP = FindByName("LastIP");
            public static readonly Field LastLoginTtime = FindByName("LastLoginTtime");
            public static readonly Field CurrentLoginIP = FindByName("CurrentLoginIP");
            public static readonly Field CurrentLoginTime = FindByName("CurrentLoginTime");
            public static readonly Field SafeCode = FindByName("SafeCode");
            public static readonly Field ExpiredTime = FindByName("ExpiredTime");
            public static readonly Field CustomerManagerID = FindByName("CustomerManagerID");
            public static readonly Field Status = FindByName("Status");
            public static readonly Field IsEffective = FindByName("IsEffective");
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");
            public static readonly Field Code = FindByName("Code");

            /// <summary>
            /// Looks the name up exactly as given, so each string above must match a column name
            /// bound with BindColumn.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
