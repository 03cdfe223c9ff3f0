/*
 * Maps the ADPPSDK table onto an XCode entity, with each row tied to an ad platform provider
 * through ADPlatformProviderID, and adds the lookups and list queries the management pages use.
 * Related rows are loaded lazily by the extension properties and kept in non-serialized fields. A
 * Dirtys entry marks that a load was tried, so it is not repeated. Single-record finders choose
 * between the in-memory entity cache and a database query by table size, while the search methods
 * build SQL where-clauses as strings from page filters, count the matches and then fetch one page.
 * Deleting an SDK first deletes its show-manner and creative-manner children.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
using System.Linq;
using Garvolor.Dalnoria.OSS.Business.OssCommon;
using Garvolor.Dalnoria.OSS.Business.BLL;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告平台商SDK管理</summary>
    [Serializable]
    [DataObject]
    [Description("广告平台商SDK管理")]
    [BindIndex("IX_ADPPSDK_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindIndex("PK_ADPPSDK", true, "ID")]
    [BindTable("ADPPSDK", Description = "广告平台商SDK管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindRelation("ID", true, "ADPPSDKShowManner", "ADPPSDKID")]
    [BindRelation("ID", true, "ADPPSDKCreativeManner", "ADPPSDKID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    public class Adppsdk : BaseDalnoriaEntity<Adppsdk>, IAdppsdk
    {
        #region 对象操作
        /// <summary>
        /// Removes child rows before the SDK row itself. Reading ADPPSDKShowManners and
        /// ADPPSDKCreativeManners triggers their lazy load by ID, so the lists are fetched here
        /// even if nothing touched them before. The null checks cover a skipped load, for example
        /// when ID is 0. base.OnDelete runs last, and its result is what the caller gets.
        /// </summary>
        protected override int OnDelete()
        {
            if (ADPPSDKShowManners != null) ADPPSDKShowManners.Delete();
            if (ADPPSDKCreativeManners != null) ADPPSDKCreativeManners.Delete();
            return base.OnDelete();
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Holds the provider looked up by ADPlatformProviderID. NonSerialized and XmlIgnore keep
        /// it out of binary and XML output, so it does not travel with a serialized entity.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>该SDK所对应的广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // Loads at most once per entity. The first read with a positive provider ID calls
                // FindByID and sets the Dirtys marker, so a provider that is not found stays null
                // on later reads and is not queried again. An ID of 0 or below skips the lookup
                // and returns null.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // The setter replaces the held value without touching the Dirtys marker. Assigning
            // null before any read still lets the next read query the database; after a read it
            // stays null.
            set { _ADPlatformProvider = value; }
        }

        /// <summary>
        /// Holds the data overview row found for this SDK. It is kept out of serialization like the
        /// provider field.
        /// </summary>
        [NonSerialized]
        private ADPPDataOverview _ADPPDataOverview;
        /// <summary>该SDK所对应的数据概览</summary>
        [XmlIgnore]
        public ADPPDataOverview ADPPDataOverview
        {
            get
            {
                // Looks for the overview row whose Sdkid equals this SDK's ID, once and only for a
                // positive ID. The marker stops repeated queries when no such row exists.
                if (_ADPPDataOverview == null && ID > 0 && !Dirtys.ContainsKey("ADPPDataOverview"))
                {
                    _ADPPDataOverview = ADPPDataOverview.Find(new String[] { ADPPDataOverview._.Sdkid }, new Object[] { ID });
                    Dirtys["ADPPDataOverview"] = true;
                }
                return _ADPPDataOverview;
            }
            set { _ADPPDataOverview = value; }
        }

        [NonSerialized]
        private EntityList<ADPPSDKShowManner> _ADPPSDKShowManners;
        /// <summary>该SDK所拥有的展示方式集合</summary>
        [XmlIgnore]
        public EntityList<ADPPSDKShowManner> ADPPSDKShowManners
        {
            get
            {
                // Unlike the single-entity lookups, an empty list also counts as not loaded, but
                // the Dirtys marker still limits the query to one attempt. For example, an entity
                // with ID 7 that was given an empty list through the setter loads the show manners
                // of SDK 7 on first read. A second read returns whatever that query gave.
                if ((_ADPPSDKShowManners == null || _ADPPSDKShowManners.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPSDKShowManners"))
                {
                    _ADPPSDKShowManners = ADPPSDKShowManner.FindAllByAdppsdkid(ID);
                    Dirtys["ADPPSDKShowManners"] = true;
                }
                return _ADPPSDKShowManners;
            }
            set { _ADPPSDKShowManners = value; }
        }

        [NonSerialized]
        private EntityList<ADPPSDKCreativeManner> _ADPPSDKCreativeManners;
        /// <summary>该SDK所拥有的创意方式集合</summary>
        [XmlIgnore]
        public EntityList<ADPPSDKCreativeManner> ADPPSDKCreativeManners
        {
            get
            {
                // Same load-once rule as the show manners, querying creative manners by this SDK's
                // ID.
                if ((_ADPPSDKCreativeManners == null || _ADPPSDKCreativeManners.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPSDKCreativeManners"))
                {
                    _ADPPSDKCreativeManners = ADPPSDKCreativeManner.FindAllByAdppsdkid(ID);
                    Dirtys["ADPPSDKCreativeManners"] = true;
                }
                return _ADPPSDKCreativeManners;
            }
            set { _ADPPSDKCreativeManners = value; }
        }

        /// <summary>平台类型名称</summary>
        public String SDKPlatformType
        {
            get
            {
                // Turns PlatformTypeID into a display name through the data dictionary category
                // "SDKSystemType", matching items by their string value. For example,
                // PlatformTypeID 2 matches the item whose DictionaryItemValue is "2". An ID of 0
                // or below, or no matching item, yields an empty string. The dictionary is fetched
                // again on every read; this property keeps nothing.
                DataDictionaryItem item = null;
                if (PlatformTypeID > 0)
                {
                    EntityList<DataDictionaryItem> items = DataDictionaryCategory.GetDataItemByDataCategoryCode("SDKSystemType");
                    item = items.Find(p => p.DictionaryItemValue == PlatformTypeID.ToString());
                }
                return item == null ? "" : item.DictionaryItemName;
            }
        }
        #endregion

        #region 扩展查询

        #region 查询
        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static Adppsdk FindByID(Int64 id)
        {
            // When the count reported by Meta is above 5000, the lookup goes through Find. At 5000
            // or below it searches Meta.Cache.Entities in memory. Both branches match on the ID
            // column only.
            if (Meta.Count > 5000)
            {
                return Find(  _.ID, id);
            }
            else 
            {
                return Meta.Cache.Entities.Find(_.ID, id);
            }
        }

        /// <summary>根据广告平台商编号查找</summary>
        /// <param name="adplatformproviderid">广告平台商编号</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<Adppsdk> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 5000 threshold as FindByID and returns every SDK of the provider,
            // whatever its audit status or deletion flag.
            if (Meta.Count > 5000)
            {
                return FindAll(new String[] {                    _.ADPlatformProviderID, }, new Object[] { adplatformproviderid });
            }
            else 
            {
                return Meta.Cache.Entities.FindAll(new String[] {                    _.ADPlatformProviderID, }, new Object[] { adplatformproviderid });
            }
        }
        
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<Adppsdk> FindAllByAdppID(Int64 adplatformproviderid)
        {
            // Always reads the in-memory cache, whatever the table size. The audit test checks
            // whether the status text occurs inside "3,4,5". Statuses 3, 4 and 5 match. Statuses
            // 0, 1 and 2 do not, and no multi-digit value can match, because it would have to
            // contain a comma to be found. The result is limited to the given provider.
            return Meta.Cache.Entities.FindAll(p => "3,4,5".ToString().IndexOf(p.AuditStatus.ToString()) > -1 && p.ADPlatformProviderID==adplatformproviderid );
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<Adppsdk> FindAllByAdppIDAndSystemType(Int64 adplatformproviderid,int systemType)
        {
            // Same status filter and cache source as FindAllByAdppID, further narrowed to one
            // platform type by exact match on PlatformTypeID.
            return Meta.Cache.Entities.FindAll(p => "3,4,5".ToString().IndexOf(p.AuditStatus.ToString()) > -1 && p.ADPlatformProviderID == adplatformproviderid&&p.PlatformTypeID==systemType);
        }

        /// <summary>
        ///根据广告平台商ID和SDK版本号判断该版本好是否已经存在
        /// </summary>
        /// <param name="aDPlatformProviderID"></param>
        /// <param name="versionNum"></param>
        /// <returns></returns>
        public static bool CheckVersionNumberExist(Int64 aDPlatformProviderID,string versionNum,string systemType, Int64 sdkId)
        {
            // Returns true when an SDK of the same provider and platform type already carries this
            // version number. Single quotes in the version are doubled before it goes into the SQL
            // literal, a null version is compared as an empty string, and systemType goes through
            // SafeCastInt. Any exception from the query also yields true, so a caller that blocks
            // duplicates also blocks the save when the check itself fails.
            bool flag = false;
            try
            {
                DataSet ds;
                // A positive sdkId means an existing SDK is being edited, so its own row is
                // excluded with id!= and saving it with its current version is not flagged. With 0
                // or less, every matching row counts.
                if (SafeCast.SafeCastLong(sdkId) > 0)
                {
                    ds = Meta.Query(string.Format("select * from adppsdk where ADPlatformProviderID={0} and SDKVersionNumber='{1}' and PlatformTypeID={2} and  id!={3}", aDPlatformProviderID, (versionNum ?? "").Replace("'", "''"), SafeCast.SafeCastInt(systemType), sdkId));
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        flag = true;
                    }
                }
                else
                {
                    ds = Meta.Query(string.Format("select * from adppsdk where ADPlatformProviderID={0} and SDKVersionNumber='{1}' and PlatformTypeID={2}", aDPlatformProviderID, (versionNum ?? "").Replace("'", "''"), SafeCast.SafeCastInt(systemType)));
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        flag = true;
                    }
                }
            }
            catch (Exception)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 根据SDK编号检查SDK数据是否被修改过
        /// </summary>
        /// <param name="iCheckData">SDK实体</param>
        /// <returns>0：数据未被修改  1：数据已被修改 2：该SDK已不存在</returns>
        public static int CheckDataIsModified(Adppsdk iCheckData)
        {

            // Rereads the row with Find, the same call FindByID uses for large tables, rather than
            // the entity cache. The caller's copy is compared with what is stored now.
            Adppsdk dbData = Adppsdk.Find(_.ID, iCheckData.ID);
            if (null != dbData)
            {
                // Compares timestamps as text to the second, so fractions of a second are ignored.
                // 10:15:30.200 and 10:15:30.900 both format as …10:15:30 and count as unchanged,
                // while 10:15:30 against 10:15:31 returns 1. A found row with equal text falls
                // through to 0.
                if (!dbData.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss").Equals(iCheckData.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss")))
                {
                    return 1;
                }
            }
            else
            {//数据库中不存在
                return 2;
            }
            return 0;
        }
        #endregion

        #region 高级查询
        // 以下为自定义高级查询

       
        /// <summary>
        /// SDK审核管理--查询
        /// </summary>
        /// <param name="id">审核状态</param>
        /// <param name="txtPlatformName">广告平台商名称</param>
        /// <param name="txtSDKVersionNumber">SDK版本号</param>
        /// <param name="systemType">平台类型</param>
        /// <param name="txtModifiedOnStart">修改开始时间</param>
        /// <param name="txtModifiedOnEnd">修改结束时间</param>
        /// <param name="orderClause">排序字段</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageSize">每页最大显示数</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<Adppsdk> Search(string id, string txtPlatformName, string txtSDKVersionNumber, string systemType, string txtModifiedOnStart, string txtModifiedOnEnd, string orderClause, ref int totalPageCount,int pageIndex=1,int pageSize=1)
        {
            //分页处理
            EntityList<Adppsdk> result = new EntityList<Adppsdk>();
            // Fills the paging out-parameter from a separate count query before fetching the page;
            // both use the same SearchWhere text. Pages are 1-based: pageIndex 3 with pageSize 20
            // starts at row (3-1)*20 = 40 and takes 20 rows. Exceptions are rethrown unchanged,
            // unlike the SearchAdppsdkByWhere methods, which log and return an empty list.
            try
            {
                // Without an explicit order, the most recently modified SDKs come first.
                if (string.IsNullOrEmpty(orderClause))
                {
                    orderClause = _.ModifiedOn + " DESC";
                }
                totalPageCount = GetPageCount(SearchCount(id, txtPlatformName, txtSDKVersionNumber, systemType, txtModifiedOnStart, txtModifiedOnEnd, null, 0, 0),pageSize);
                result = FindAll(SearchWhere(id, txtPlatformName, txtSDKVersionNumber, systemType, txtModifiedOnStart, txtModifiedOnEnd), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // A null result from FindAll is replaced with an empty list, so callers can
                // iterate without a null check.
                if (null == result)
                {
                    result = new EntityList<Adppsdk>();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

      
        public static Int32 SearchCount(string id, string txtPlatformName, string txtSDKVersionNumber, string systemType, string txtModifiedOnStart, string txtModifiedOnEnd, string orderClause, int startRowIndex, int maximumRows)
        {
            // Counts with the same where-clause that Search pages over, with no ordering or
            // paging, so the figure covers all matches.
            return FindCount(SearchWhere(id, txtPlatformName, txtSDKVersionNumber, systemType, txtModifiedOnStart, txtModifiedOnEnd), null, null, 0, 0);
        }
        /// <summary>
        /// SDK审核管理--查询
        /// </summary>
        /// <param name="id">审核状态</param>
        /// <param name="txtPlatformName">广告平台商名称</param>
        /// <param name="txtSDKVersionNumber">SDK版本号</param>
        /// <param name="systemType">平台类型</param>
        /// <param name="txtModifiedOnStart">修改开始时间</param>
        /// <param name="txtModifiedOnEnd">修改结束时间</param>
        /// <returns></returns>
        private static String SearchWhere(string id, string txtPlatformName, string txtSDKVersionNumber, string systemType, string txtModifiedOnStart, string txtModifiedOnEnd)
        {
            // Starts from " 1=1", so each filter can be appended with a leading AND without
            // checking whether it is the first. Text filters go through SafeSql and numeric ones
            // through SafeCastInt before they are formatted into the SQL.
            StringBuilder strWhere = new StringBuilder();
            strWhere.Append(" 1=1");
            // The status filter is always applied. Values 0 to 5 select that AuditStatus. Any
            // other number takes the default branch, which selects status 0 just like case 0, so
            // no call returns rows of every status at once.
            switch (SafeCast.SafeCastInt(id))
            {
                case 0: //待上传SDK
                   strWhere.AppendFormat(" AND {0}={1}", _.AuditStatus, 0);
                    break;

                case 1: //待审核
                   strWhere.AppendFormat(" AND {0}={1}", _.AuditStatus, 1);
                    break;

                case 2: //审核未通过
                    strWhere.AppendFormat(" AND {0}={1}", _.AuditStatus, 2);
                    break;

                case 3: //审核通过正运行
                   strWhere.AppendFormat(" AND {0}={1}", _.AuditStatus, 3);
                    break;

                case 4: //审核通过已停止
                    strWhere.AppendFormat(" AND {0}={1}", _.AuditStatus, 4);
                    break;

                case 5: //已删除
                    strWhere.AppendFormat(" AND {0}={1}", _.AuditStatus, 5);
                    break;
                default:
                    strWhere.AppendFormat(" AND {0}={1}", _.AuditStatus, 0);
                    break;
            }
            // Matches SDKs whose provider's PlatformName contains the text. A correlated EXISTS on
            // ADPlatformProvider is used rather than a join, so each SDK row appears at most once.
            if (!string.IsNullOrEmpty(txtPlatformName))
            {
                strWhere.AppendFormat(@" AND EXISTS
                                                    (
                                                       SELECT id FROM ADPlatformProvider                         
                                                       WHERE ADPPSDK.ADPlatformProviderID=ADPlatformProvider.ID 
                                                             AND  ADPlatformProvider.PlatformName LIKE '%{0}%'
                                                    )", SafeSql(txtPlatformName));
            }
            if (!string.IsNullOrEmpty(txtSDKVersionNumber))
            {
                // Substring match: "1.2" finds versions such as "1.2", "1.2.5" and "11.2".
                strWhere.AppendFormat(" AND {0} LIKE '%{1}%'", _.SDKVersionNumber, SafeSql(txtSDKVersionNumber));
            }
            // A systemType of "0" is treated like an empty value and leaves every platform type
            // in.
            if (!string.IsNullOrEmpty(systemType) && !systemType.Equals("0"))
            {
               strWhere.AppendFormat(" AND {0}={1}", _.PlatformTypeID, SafeCast.SafeCastInt(systemType));
            }
            // With both ends given, the end is pushed one day forward and BETWEEN is used. Start
            // day D1 and end day D2 give ModifiedOn BETWEEN D1 AND D2 plus one day, so an edit
            // made during the afternoon of D2 is included.
            if (!string.IsNullOrEmpty(txtModifiedOnStart) && !string.IsNullOrEmpty(txtModifiedOnEnd))
            {
                //时间使用问题，取传送日期的下一天，进行>＝操作，形成时间 TO 时间 的效果
                strWhere.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", _.ModifiedOn, FormatDateTime(txtModifiedOnStart), FormatDateTime(SafeCast.SafeCastDateTime(txtModifiedOnEnd).AddDays(1)));
            }
            else if (!string.IsNullOrEmpty(txtModifiedOnStart))
            {
                // With only a start, the range is open-ended upward from that moment.
                strWhere.AppendFormat(" AND {0}>='{1}'", _.ModifiedOn, FormatDateTime(txtModifiedOnStart));
            }
            else if (!string.IsNullOrEmpty(txtModifiedOnEnd))
            {
                // With only an end, the same one-day shift applies, here with <=.
                strWhere.AppendFormat(" AND {0}<='{1}'", _.ModifiedOn, FormatDateTime(SafeCast.SafeCastDateTime(txtModifiedOnEnd).AddDays(1)));
            }
            return strWhere.ToString();
        }

        /// <summary>
        /// 平台商管理查询列表
        /// </summary>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="adPlatformId">广告平台商Id</param>
        /// <param name="sdkId">SdkId</param>
        /// <param name="systemTypeId">平台类型</param>
        /// <param name="auditStatusId">审核状态</param>
        /// <param name="orderWhere">排序方式</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageSize">每页最大显示数</param>
        /// <returns>超找出的上传sdk列表</returns>
        public static EntityList<Adppsdk> SearchAdppsdkByWhere(ref int totalCount, ref int totalPageCount, long adPlatformId, long sdkId, string systemTypeId, string auditStatusId, string orderWhere = null, int pageIndex = 1, int pageSize = 1)
        {
            // Always limited to one provider. Counts and then pages with the same where text, and
            // pageIndex is 1-based as in Search. totalCount and totalPageCount are set only after
            // the count succeeds, so if it throws they keep their incoming values. The error is
            // passed to ExceptionLogSendMail and an empty list is returned.
            try
            {
                //构建查询条件
                StringBuilder strWhere = new StringBuilder();
                strWhere.AppendFormat(" {0}={1} ", Adppsdk._.ADPlatformProviderID, adPlatformId);

                //SdkId判断
                if (sdkId> 0)
                {
                    // A positive sdkId narrows the result to that single SDK; 0 or below leaves
                    // all SDKs of the provider in.
                    strWhere.AppendFormat(" and ({0} = {1}) ", Adppsdk._.ID, sdkId);
                }

                //审核状态判断
                if (!string.IsNullOrEmpty(auditStatusId) && Garvolor.Framework.Common.SafeCast.SafeCastInt(auditStatusId) > -1)
                {
                    strWhere.AppendFormat(" and {0}={1} ", Adppsdk._.AuditStatus, Garvolor.Framework.Common.SafeCast.SafeCastInt(auditStatusId));
                }

                //平台类型判断
                if (Garvolor.Framework.Common.SafeCast.SafeCastInt(systemTypeId) > 0)
                {
                    strWhere.AppendFormat(" and {0}={1} ", Adppsdk._.PlatformTypeID, Garvolor.Framework.Common.SafeCast.SafeCastInt(systemTypeId));
                }
                // orderWhere is passed to the count call as well as to the page query.
                totalCount = FindCount(strWhere.ToString(), orderWhere, null, 0, 0);
                totalPageCount = GetPageCount(totalCount, pageSize);
                return FindAll(strWhere.ToString(), orderWhere, null, (pageIndex - 1) * pageSize, pageSize);
            }
            catch (Exception ex)
            {
                ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.MAS, ex.ToString());
                return new EntityList<Adppsdk>();
            }
        }

        /// <summary>
        /// 平台商管理查询列表
        /// </summary>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="adPlatformId">广告平台商Id</param>
        /// <param name="sdkName">SDK名称</param>
        /// <param name="systemTypeId">平台类型</param>
        /// <param name="auditStatusId">审核状态</param>
        /// <param name="orderWhere">排序方式</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="pageSize">每页最大显示数</param>
        /// <returns>超找出的上传sdk列表</returns>
        public static EntityList<Adppsdk> SearchAdppsdkByWhere(ref int totalCount, ref int totalPageCount, long adPlatformId, string sdkName, string systemTypeId, string auditStatusId, string orderWhere = null, int pageIndex = 1, int pageSize = 1)
        {
            // Same flow and error handling as the sdkId overload, but filters by a substring of
            // SDKName instead of an ID. The compiler picks this overload when the fourth argument
            // is a string.
            try
            {
                //构建查询条件
                StringBuilder strWhere = new StringBuilder();
                strWhere.AppendFormat(" {0}={1} ", Adppsdk._.ADPlatformProviderID, adPlatformId);

                //SDK名称判断
                if (!string.IsNullOrEmpty(sdkName))
                {
                    // The name goes through SafeSql and is wrapped in % on both sides, so it
                    // matches anywhere in SDKName.
                    strWhere.AppendFormat(" and ({0} like '%{1}%') ", Adppsdk._.SDKName, SafeSql(sdkName));
                }

                //审核状态判断
                if (!string.IsNullOrEmpty(auditStatusId) && Garvolor.Framework.Common.SafeCast.SafeCastInt(auditStatusId) > -1)
                {
                    strWhere.AppendFormat(" and {0}={1} ", Adppsdk._.AuditStatus, Garvolor.Framework.Common.SafeCast.SafeCastInt(auditStatusId));
                }

                //平台类型判断
                if (Garvolor.Framework.Common.SafeCast.SafeCastInt(systemTypeId) > 0)
                {
                    strWhere.AppendFormat(" and {0}={1} ", Adppsdk._.PlatformTypeID, Garvolor.Framework.Common.SafeCast.SafeCastInt(systemTypeId));
                }
                totalCount = FindCount(strWhere.ToString(), orderWhere, null, 0, 0);
                totalPageCount = GetPageCount(totalCount, pageSize);
                return FindAll(strWhere.ToString(), orderWhere, null, (pageIndex - 1) * pageSize, pageSize);
            }
            catch (Exception ex)
            {
                ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.MAS, ex.ToString());
                return new EntityList<Adppsdk>();
            }
        }

        #endregion
        /// <summary>
        /// 通过广告平台商id获取平台商对应的最新的审核通过的sdk
        /// </summary>
        /// <param name="AdplatformId"></param>
        /// <returns></returns>
        public static Adppsdk GetNewSDK(long AdplatformId)
        {
            // Selects SDKs of the provider that are not deleted and have status 3 or 4.
            // DeletionStateCode is a Boolean property but is compared with the literal 0 in SQL.
            StringBuilder exp = new StringBuilder();
            exp.AppendFormat("{0}={1} and {2}={3} and {4} in ({5})",
                Adppsdk._.ADPlatformProviderID, AdplatformId, Adppsdk._.DeletionStateCode, "0", Adppsdk._.AuditStatus, "3,4");
            // Fetches one row ordered by CreatedOn descending, so "newest" means the most recently
            // created match, not the most recently modified one or the highest version.
            EntityList<Adppsdk> al = FindAll(exp.ToString(),"CreatedOn desc",null,0,1);
            // When nothing matches, a fresh Adppsdk from the default constructor is returned
            // instead of null. Callers must check its fields, such as ID, rather than test for
            // null.
            Adppsdk adpp = new Adppsdk();
            if (al.Count > 0)
            {
                adpp = al[0];
            }
            return adpp;
        }
        /// <summary>
        /// 广告平台SDK管理/query 获取分页化的数据
        /// </summary>
        /// <param name="SystemType"></param>
        /// <param name="AuditStatus"></param>
        /// <param name="Order"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static EntityList<Adppsdk> GetPager(string SystemType, string AuditStatus, long ADPlatformProviderID, string Order, int PageIndex, int PageSize)
        {
            // Wraps the filtered select in parentheses and aliases it as a, which makes it a
            // derived table. BuildPagerSqlHelper.BuildPagerDateSetSql turns that into the page
            // query with the given order, page index and size, and FindAll then runs the full SQL
            // text. On an exception, the error is logged and the empty list created here is
            // returned.
            EntityList<Adppsdk> al = new EntityList<Adppsdk>();
            try
            {
                string sql = string.Empty;
                string star = string.Empty;
                StringBuilder exp = new StringBuilder();
                exp.Append("(");
                // Only rows that are effective and not deleted are listed. GetTotal and GetALL
                // repeat these conditions, so changing one requires changing the others, or the
                // total will not match the pages.
                exp.Append(string.Format("select * from Adppsdk where IsEffective=1 and DeletionStateCode={0} and ADPlatformProviderID={1}", 0, ADPlatformProviderID));
                // The platform type filter applies only to values above 0; the status filter below
                // applies to 0 and up.
                if (SafeCast.SafeCastInt(SystemType) > 0)
                {
                    exp.Append(string.Format(" and PlatformTypeID={0} ", SafeCast.SafeCastInt(SystemType)));
                }
                if (!string.IsNullOrEmpty(AuditStatus) && SafeCast.SafeCastInt(AuditStatus) > -1)
                {
                    exp.Append(string.Format(" and AuditStatus={0} ", SafeCast.SafeCastInt(AuditStatus)));
                }
                exp.Append(" ) a ");
                // Order is handed to the pager builder unchanged, and " *" selects every column of
                // the derived table.
                string Orderby = Order;
                star = " *";
                sql = BuildPagerSqlHelper.BuildPagerDateSetSql(PageSize, PageIndex, star, exp.ToString(), Orderby);
                al = FindAll(sql);
            }
            catch (Exception ex)
            {
                ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.MAS, ex.ToString());
            }
            return al;
        }
        /// <summary>
        /// 广告平台SDK管理/query 获取数据的总数
        /// </summary>
        /// <param name="SystemType"></param>
        /// <param name="AuditStatus"></param>
        /// <returns></returns>
        public static int GetTotal(string SystemType, string AuditStatus, long ADPlatformProviderID)
        {
            // Counts rows under the same conditions as GetPager, so the two together give a page
            // and its total. Returns 0 after logging if the count throws.
            int icount = 0;
            try
            {
                string strWhere = string.Format(" IsEffective=1 and DeletionStateCode={0} and ADPlatformProviderID={1} ", 0, ADPlatformProviderID);
                if (SafeCast.SafeCastInt(SystemType) > 0)
                {
                    strWhere += string.Format(" and PlatformTypeID={0} ", SafeCast.SafeCastInt(SystemType));
                }
                if (!string.IsNullOrEmpty(AuditStatus) && SafeCast.SafeCastInt(AuditStatus) > -1)
                {
                    strWhere += string.Format(" and AuditStatus={0} ", SafeCast.SafeCastInt(AuditStatus));
                }
                icount = FindCount(strWhere, "", "", 0, 0);
            }
            catch (Exception ex)
            {
                ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.MAS, ex.ToString());
            }
            return icount;
        }
        /// <summary>
        /// 广告平台SDK管理/query 获取所有还在使用的sdk数据
        /// </summary>
        /// <param name="SystemType"></param>
        /// <param name="AuditStatus"></param>
        /// <returns></returns>
        public static EntityList<Adppsdk> GetALL(string SystemType, string AuditStatus, long ADPlatformProviderID, string Order)
        {
            // Applies the same conditions as GetTotal and returns every match without paging. On
            // failure it logs the error and returns an empty list.
            EntityList<Adppsdk> al = new EntityList<Adppsdk>();
            try
            {
                string strWhere = string.Format(" IsEffective=1 and DeletionStateCode={0} and ADPlatformProviderID={1} ", 0, ADPlatformProviderID);
                if (SafeCast.SafeCastInt(SystemType) > 0)
                {
                    strWhere += string.Format(" and PlatformTypeID={0} ", SafeCast.SafeCastInt(SystemType));
                }
                if (!string.IsNullOrEmpty(AuditStatus) && SafeCast.SafeCastInt(AuditStatus) > -1)
                {
                    strWhere += string.Format(" and AuditStatus={0} ", SafeCast.SafeCastInt(AuditStatus));
                }
                al = FindAll(strWhere, "", "", 0, 0);
            }
            catch (Exception ex)
            {
                ExceptionLogSendMail.WriteExceptionLogAndSendMail(OssEnum.Log.MAS, ex.ToString());
            }
            return al;
        }

        #endregion

        #region 属性
        /// <summary>
        /// Primary key, marked as an identity column. It is 0 on an unsaved entity, which is why
        /// the lazy loaders require ID &gt; 0 before querying related rows.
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
            // Each setter stores the value only when OnPropertyChanging returns true, then raises
            // OnPropertyChanged. The indexer below writes the same fields without these calls.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Links the SDK to its provider. Every search method and the version duplicate check
        /// filter on it.
        /// </summary>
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

        private String _SDKName;
        /// <summary>SDK名称</summary>
        [DisplayName("SDK名称")]
        [Description("SDK名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "SDKName", "SDK名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String SDKName
        {
            get { return _SDKName; }
            set { if (OnPropertyChanging("SDKName", value)) { _SDKName = value; OnPropertyChanged("SDKName"); } }
        }

        /// <summary>
        /// Together with provider and platform type, this is checked for duplicates by
        /// CheckVersionNumberExist.
        /// </summary>
        private String _SDKVersionNumber;
        /// <summary>SDK版本号</summary>
        [DisplayName("SDK版本号")]
        [Description("SDK版本号")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(4, "SDKVersionNumber", "SDK版本号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SDKVersionNumber
        {
            get { return _SDKVersionNumber; }
            set { if (OnPropertyChanging("SDKVersionNumber", value)) { _SDKVersionNumber = value; OnPropertyChanged("SDKVersionNumber"); } }
        }

        /// <summary>
        /// Matched against the SDKSystemType dictionary by SDKPlatformType. The search filters
        /// treat 0 as no type.
        /// </summary>
        private Int32 _PlatformTypeID;
        /// <summary>平台类型ID</summary>
        [DisplayName("平台类型ID")]
        [Description("平台类型ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(5, "PlatformTypeID", "平台类型ID", null, "int", 10, 0, false)]
        public virtual Int32 PlatformTypeID
        {
            get { return _PlatformTypeID; }
            set { if (OnPropertyChanging("PlatformTypeID", value)) { _PlatformTypeID = value; OnPropertyChanged("PlatformTypeID"); } }
        }

        private String _SDKKey;
        /// <summary>SDK密钥</summary>
        [DisplayName("SDK密钥")]
        [Description("SDK密钥")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(6, "SDKKey", "SDK密钥", null, "nvarchar(100)", 0, 0, true)]
        public virtual String SDKKey
        {
            get { return _SDKKey; }
            set { if (OnPropertyChanging("SDKKey", value)) { _SDKKey = value; OnPropertyChanged("SDKKey"); } }
        }

        private String _SDKDescription;
        /// <summary>SDK描述信息</summary>
        [DisplayName("SDK描述信息")]
        [Description("SDK描述信息")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(7, "SDKDescription", "SDK描述信息", null, "nvarchar(300)", 0, 0, true)]
        public virtual String SDKDescription
        {
            get { return _SDKDescription; }
            set { if (OnPropertyChanging("SDKDescription", value)) { _SDKDescription = value; OnPropertyChanged("SDKDescription"); } }
        }

        private String _SDKFilePath;
        /// <summary>SDK正使用文件路径</summary>
        [DisplayName("SDK正使用文件路径")]
        [Description("SDK正使用文件路径")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(8, "SDKFilePath", "SDK正使用文件路径", null, "nvarchar(300)", 0, 0, true)]
        public virtual String SDKFilePath
        {
            get { return _SDKFilePath; }
            set { if (OnPropertyChanging("SDKFilePath", value)) { _SDKFilePath = value; OnPropertyChanged("SDKFilePath"); } }
        }

        private String _SDKMonitorCode;
        /// <summary>SDK监控代码</summary>
        [DisplayName("SDK监控代码")]
        [Description("SDK监控代码")]
        [DataObjectField(false, false, true, 3000)]
        [BindColumn(9, "SDKMonitorCode", "SDK监控代码", null, "nvarchar(3000)", 0, 0, true)]
        public virtual String SDKMonitorCode
        {
            get { return _SDKMonitorCode; }
            set { if (OnPropertyChanging("SDKMonitorCode", value)) { _SDKMonitorCode = value; OnPropertyChanged("SDKMonitorCode"); } }
        }

        /// <summary>
        /// Drives every status filter here: Search defaults to 0, GetNewSDK takes 3 and 4, and the
        /// cache finders take 3, 4 and 5.
        /// </summary>
        private Int32 _AuditStatus;
        /// <summary>审核状态(0：待上传SDK  1：待审核  2：审核未通过 3：审核通过正运行  4：审核通过已停止 5：已删除)</summary>
        [DisplayName("审核状态0：待上传SDK1：待审核2：审核未通过3：审核通过正运行4：审核通过已停止5：已删除")]
        [Description("审核状态(0：待上传SDK  1：待审核  2：审核未通过 3：审核通过正运行  4：审核通过已停止 5：已删除)")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "AuditStatus", "审核状态(0：待上传SDK  1：待审核  2：审核未通过 3：审核通过正运行  4：审核通过已停止 5：已删除)", null, "int", 10, 0, false)]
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
        [BindColumn(11, "AuditReason", "审核原因", null, "nvarchar(300)", 0, 0, true)]
        public virtual String AuditReason
        {
            get { return _AuditReason; }
            set { if (OnPropertyChanging("AuditReason", value)) { _AuditReason = value; OnPropertyChanged("AuditReason"); } }
        }

        private Boolean _IsDefault;
        /// <summary>是否默认</summary>
        [DisplayName("是否默认")]
        [Description("是否默认")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(12, "IsDefault", "是否默认", null, "bit", 0, 0, false)]
        public virtual Boolean IsDefault
        {
            get { return _IsDefault; }
            set { if (OnPropertyChanging("IsDefault", value)) { _IsDefault = value; OnPropertyChanged("IsDefault"); } }
        }

        /// <summary>
        /// GetPager, GetTotal and GetALL require it to be true; the other queries here do not
        /// filter on it.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(13, "IsEffective", "是否有效(0：无效 1：有效)", null, "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// A bit column held as a Boolean. SQL here compares it with 0 for rows not deleted,
        /// independently of AuditStatus 5.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(14, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", null, "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        /// <summary>
        /// Sort key for GetNewSDK, which takes the row with the latest value.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(15, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(16, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(17, "CreatedByName", "创建者名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Default sort key in Search, and the value CheckDataIsModified compares to the second.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(18, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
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
        [BindColumn(19, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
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
                // Names must match the column names exactly, including case, because a C# string
                // switch is ordinal. Any other name goes to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "SDKName": return _SDKName;
                    case "SDKVersionNumber": return _SDKVersionNumber;
                    case "PlatformTypeID": return _PlatformTypeID;
                    case "SDKKey": return _SDKKey;
                    case "SDKDescription": return _SDKDescription;
                    case "SDKFilePath": return _SDKFilePath;
                    case "SDKMonitorCode": return _SDKMonitorCode;
                    case "AuditStatus": return _AuditStatus;
                    case "AuditReason": return _AuditReason;
                    case "IsDefault": return _IsDefault;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    default: return base[name];
                }
            }
            set
            {
                // Values are converted with Convert, so a boxed string "42" becomes 42 for the
                // Int64 and Int32 fields. DBNull throws for the numeric, Boolean and DateTime
                // fields.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "SDKName": _SDKName = Convert.ToString(value); break;
                    case "SDKVersionNumber": _SDKVersionNumber = Convert.ToString(value); break;
                    case "PlatformTypeID": _PlatformTypeID = Convert.ToInt32(value); break;
                    case "SDKKey": _SDKKey = Convert.ToString(value); break;
                    case "SDKDescription": _SDKDescription = Convert.ToString(value); break;
                    case "SDKFilePath": _SDKFilePath = Convert.ToString(value); break;
                    case "SDKMonitorCode": _SDKMonitorCode = Convert.ToString(value); break;
                    case "AuditStatus": _AuditStatus = Convert.ToInt32(value); break;
                    case "AuditReason": _AuditReason = Convert.ToString(value); break;
                    case "IsDefault": _IsDefault = Convert.ToBoolean(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告平台商SDK管理字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            ///<summary>SDK名称</summary>
            public static readonly Field SDKName = FindByName("SDKName");

            ///<summary>SDK版本号</summary>
            public static readonly Field SDKVersionNumber = FindByName("SDKVersionNumber");

            ///<summary>平台类型ID</summary>
            public static readonly Field PlatformTypeID = FindByName("PlatformTypeID");

            ///<summary>SDK密钥</summary>
            public static readonly Field SDKKey = FindByName("SDKKey");

            ///<summary>SDK描述信息</summary>
            public static readonly Field SDKDescription = FindByName("SDKDescription");

            ///<summary>SDK正使用文件路径</summary>
            public static readonly Field SDKFilePath = FindByName("SDKFilePath");

            ///<summary>SDK监控代码</summary>
            public static readonly Field SDKMonitorCode = FindByName("SDKMonitorCode");

            ///<summary>审核状态</summary>
            public static readonly Field AuditStatus = FindByName("AuditStatus");

            ///<summary>审核原因</summary>
            public static readonly Field AuditReason = FindByName("AuditReason");

            ///<summary>是否默认</summary>
            public static readonly Field IsDefault = FindByName("IsDefault");

            ///<summary>是否有效</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

            ///<summary>是否删除</summary>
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

            /// <summary>
            /// Resolves each column name against Meta.Table once, when the nested class's static
            /// fields are initialized. The where-builders above format these Field objects into
            /// their SQL text.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
