/*
 * Adds behaviour to the ADPlatformProvider entity, which is bound to the ADPlatformProvider table
 * on the MASPBiz SQL Server connection. It provides lazily loaded navigation properties for the
 * account manager and fifteen child collections keyed by ID, a delete override that removes those
 * children first, lookups, duplicate and concurrency checks, and a paged search. The navigation
 * getters use the base Dirtys dictionary as a loaded-once marker. Search filters through
 * SearchWhere, counts with the same filter through SearchCount, and uses a caller's ORDER BY only
 * after IsValidOrderClause has matched each term to a table column.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.DataAccessLayer;
using System.Text;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告平台商管理</summary>
    [Serializable]
    [DataObject]
    [Description("广告平台商管理")]
    [BindIndex("PK_ADPLATFORMPROVIDER", true, "ID")]
    [BindTable("ADPlatformProvider", Description = "广告平台商管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public partial class ADPlatformProvider : BaseDalnoriaEntity<ADPlatformProvider>, IADPlatformProvider
    {
        #region 扩展属性

        ///<summary>用户</summary>
        [System.Xml.Serialization.XmlIgnore]
        public User User
        {
            // Loads the manager once per entity. The first read with UserID > 0 queries by ID and
            // sets the "User" key in Dirtys, so later reads return the cache even when the lookup
            // found nothing. Assigning User replaces only the cached object and leaves UserID
            // untouched.
            get
            {
                if (_User == null && UserID > 0 && !Dirtys.ContainsKey("User"))
                {
                    _User = User.FindByID(UserID);
                    Dirtys["User"] = true;
                }
                return _User;
            }
            set { _User = value; }
        }

        ///<summary>平台商联系人明细</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ADPlatformProviderContractPrice> ADPlatformProviderContractPrices
        {
            // A query runs only when the cache is null or empty, ID > 0, and the marker key is
            // absent. For example, provider 5 with no contract prices queries once, sets the
            // marker, and later reads skip the query. With ID 0, the field's current value is
            // returned unchanged.
            get
            {
                if ((_ADPlatformProviderContractPrices == null || _ADPlatformProviderContractPrices.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPlatformProviderContractPrices"))
                {
                    _ADPlatformProviderContractPrices = ADPlatformProviderContractPrice.FindAllByADPlatformProviderID(ID);
                    Dirtys["ADPlatformProviderContractPrices"] = true;
                }
                return _ADPlatformProviderContractPrices;
            }
            // Assigning does not set the marker, so assigning null or an empty list before the
            // first read still lets the getter query.
            set { _ADPlatformProviderContractPrices = value; }
        }

        ///<summary>广告平台商明细</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ADPlatformProviderDetail> ADPlatformProviderDetails
        {
            get
            {
                if ((_ADPlatformProviderDetails == null || _ADPlatformProviderDetails.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPlatformProviderDetails"))
                {
                    // Same loading and caching rules as ADPlatformProviderContractPrices, with the
                    // rows coming from ADPlatformProviderDetail.
                    _ADPlatformProviderDetails = ADPlatformProviderDetail.FindAllByADPlatformProviderID(ID);
                    Dirtys["ADPlatformProviderDetails"] = true;
                }
                return _ADPlatformProviderDetails;
            }
            set { _ADPlatformProviderDetails = value; }
        }

        ///<summary>OSS用户运营数据-SDK设备&APP</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ADPPAPPSDKStatistics> ADPPAPPSDKStatisticss
        {
            get
            {
                if ((_ADPPAPPSDKStatisticss == null || _ADPPAPPSDKStatisticss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPAPPSDKStatisticss"))
                {
                    _ADPPAPPSDKStatisticss = ADPPAPPSDKStatistics.FindAllByADPlatformProviderID(ID);
                    Dirtys["ADPPAPPSDKStatisticss"] = true;
                }
                return _ADPPAPPSDKStatisticss;
            }
            set { _ADPPAPPSDKStatisticss = value; }
        }

        ///<summary>OSS用户运营数据-APP</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ADPPAPPStatistics> ADPPAPPStatisticss
        {
            get
            {
                if ((_ADPPAPPStatisticss == null || _ADPPAPPStatisticss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPAPPStatisticss"))
                {
                    _ADPPAPPStatisticss = ADPPAPPStatistics.FindAllByADPlatformProviderID(ID);
                    Dirtys["ADPPAPPStatisticss"] = true;
                }
                return _ADPPAPPStatisticss;
            }
            set { _ADPPAPPStatisticss = value; }
        }

        ///<summary>OSS合作伙伴数据概况</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ADPPDataOverview> ADPPDataOverviews
        {
            get
            {
                if ((_ADPPDataOverviews == null || _ADPPDataOverviews.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPDataOverviews"))
                {
                    _ADPPDataOverviews = ADPPDataOverview.FindAllByADPlatformProviderID(ID);
                    Dirtys["ADPPDataOverviews"] = true;
                }
                return _ADPPDataOverviews;
            }
            set { _ADPPDataOverviews = value; }
        }

        ///<summary>OSS广告平台商对账处理及结算审核</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ADPPReceivable> ADPPReceivables
        {
            get
            {
                if ((_ADPPReceivables == null || _ADPPReceivables.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPReceivables"))
                {
                    // Receivable rows for this provider, loaded once under the "ADPPReceivables"
                    // marker.
                    _ADPPReceivables = ADPPReceivable.FindAllByADPlatformProviderID(ID);
                    Dirtys["ADPPReceivables"] = true;
                }
                return _ADPPReceivables;
            }
            set { _ADPPReceivables = value; }
        }

        ///<summary>SDK管理</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<Adppsdk> Adppsdks
        {
            get
            {
                if ((_Adppsdks == null || _Adppsdks.Count == 0) && ID > 0 && !Dirtys.ContainsKey("Adppsdks"))
                {
                    _Adppsdks = Adppsdk.FindAllByADPlatformProviderID(ID);
                    Dirtys["Adppsdks"] = true;
                }
                return _Adppsdks;
            }
            set { _Adppsdks = value; }
        }

        ///<summary>OSS用户运营数据-APP&SDK</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ADPPSDKAPPStatistics> ADPPSDKAPPStatisticss
        {
            get
            {
                if ((_ADPPSDKAPPStatisticss == null || _ADPPSDKAPPStatisticss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPSDKAPPStatisticss"))
                {
                    _ADPPSDKAPPStatisticss = ADPPSDKAPPStatistics.FindAllByADPlatformProviderID(ID);
                    Dirtys["ADPPSDKAPPStatisticss"] = true;
                }
                return _ADPPSDKAPPStatisticss;
            }
            set { _ADPPSDKAPPStatisticss = value; }
        }

        ///<summary>OSS-用户数据分析</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ADPPSDKDataAnalysis> ADPPSDKDataAnalysiss
        {
            get
            {
                if ((_ADPPSDKDataAnalysiss == null || _ADPPSDKDataAnalysiss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPSDKDataAnalysiss"))
                {
                    _ADPPSDKDataAnalysiss = ADPPSDKDataAnalysis.FindAllByADPlatformProviderID(ID);
                    Dirtys["ADPPSDKDataAnalysiss"] = true;
                }
                return _ADPPSDKDataAnalysiss;
            }
            set { _ADPPSDKDataAnalysiss = value; }
        }

        ///<summary>OSS用户运营数据-SDK设备</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ADPPSDKStatistics> ADPPSDKStatisticss
        {
            get
            {
                if ((_ADPPSDKStatisticss == null || _ADPPSDKStatisticss.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ADPPSDKStatisticss"))
                {
                    _ADPPSDKStatisticss = ADPPSDKStatistics.FindAllByADPlatformProviderID(ID);
                    Dirtys["ADPPSDKStatisticss"] = true;
                }
                return _ADPPSDKStatisticss;
            }
            set { _ADPPSDKStatisticss = value; }
        }

        ///<summary>API请求日志</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ApiRequestLog> ApiRequestLogs
        {
            get
            {
                if ((_ApiRequestLogs == null || _ApiRequestLogs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ApiRequestLogs"))
                {
                    // Log collections load like the others, so the first read in OnDelete may
                    // query every log row for this provider before deleting them.
                    _ApiRequestLogs = ApiRequestLog.FindAllByADPlatformProviderID(ID);
                    Dirtys["ApiRequestLogs"] = true;
                }
                return _ApiRequestLogs;
            }
            set { _ApiRequestLogs = value; }
        }

        ///<summary>点击日志(聚合SDK客户端到SDKserver日志)</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ClickLog> ClickLogs
        {
            get
            {
                if ((_ClickLogs == null || _ClickLogs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ClickLogs"))
                {
                    _ClickLogs = ClickLog.FindAllByADPlatformProviderID(ID);
                    Dirtys["ClickLogs"] = true;
                }
                return _ClickLogs;
            }
            set { _ClickLogs = value; }
        }

        ///<summary>登录日志</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<MASLoginLog> MASLoginLogs
        {
            get
            {
                if ((_MASLoginLogs == null || _MASLoginLogs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("MASLoginLogs"))
                {
                    _MASLoginLogs = MASLoginLog.FindAllByADPlatformProviderID(ID);
                    Dirtys["MASLoginLogs"] = true;
                }
                return _MASLoginLogs;
            }
            set { _MASLoginLogs = value; }
        }

        ///<summary>操作日志</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<MASOperationLog> MASOperationLogs
        {
            get
            {
                if ((_MASOperationLogs == null || _MASOperationLogs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("MASOperationLogs"))
                {
                    _MASOperationLogs = MASOperationLog.FindAllByADPlatformProviderID(ID);
                    Dirtys["MASOperationLogs"] = true;
                }
                return _MASOperationLogs;
            }
            set { _MASOperationLogs = value; }
        }

        ///<summary>展示日志(聚合SDK客户端到SDKserver日志)</summary>
        [System.Xml.Serialization.XmlIgnore]
        public EntityList<ShowLog> ShowLogs
        {
            get
            {
                if ((_ShowLogs == null || _ShowLogs.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ShowLogs"))
                {
                    _ShowLogs = ShowLog.FindAllByADPlatformProviderID(ID);
                    Dirtys["ShowLogs"] = true;
                }
                return _ShowLogs;
            }
            set { _ShowLogs = value; }
        }

        #endregion

        #region 对象操作

        /// <summary>
        /// Removes dependent rows before this one. Each navigation property is read, which queries
        /// the database if it has not been loaded yet, and each non-null list is deleted before
        /// base.OnDelete removes the provider row. A list already loaded or assigned earlier is
        /// deleted as cached, without a fresh query. User is a parent and is not deleted.
        /// </summary>
        protected override int OnDelete()
        {
            // 级联删除 平台商联系人明细
            if (ADPlatformProviderContractPrices != null) ADPlatformProviderContractPrices.Delete();

            // 级联删除 广告平台商明细
            if (ADPlatformProviderDetails != null) ADPlatformProviderDetails.Delete();

            // 级联删除 OSS用户运营数据-SDK设备&APP
            if (ADPPAPPSDKStatisticss != null) ADPPAPPSDKStatisticss.Delete();

            // 级联删除 OSS用户运营数据-APP
            if (ADPPAPPStatisticss != null) ADPPAPPStatisticss.Delete();

            // 级联删除 OSS合作伙伴数据概况
            if (ADPPDataOverviews != null) ADPPDataOverviews.Delete();

            // 级联删除 OSS广告平台商对账处理及结算审核
            if (ADPPReceivables != null) ADPPReceivables.Delete();

            // 级联删除 SDK管理
            if (Adppsdks != null) Adppsdks.Delete();

            // 级联删除 OSS用户运营数据-APP&SDK
            if (ADPPSDKAPPStatisticss != null) ADPPSDKAPPStatisticss.Delete();

            // 级联删除 OSS-用户数据分析
            if (ADPPSDKDataAnalysiss != null) ADPPSDKDataAnalysiss.Delete();

            // 级联删除 OSS用户运营数据-SDK设备
            if (ADPPSDKStatisticss != null) ADPPSDKStatisticss.Delete();

            // 级联删除 API请求日志
            if (ApiRequestLogs != null) ApiRequestLogs.Delete();

            // 级联删除 点击日志(聚合SDK客户端到SDKserver日志)
            if (ClickLogs != null) ClickLogs.Delete();

            // 级联删除 登录日志
            if (MASLoginLogs != null) MASLoginLogs.Delete();

            // 级联删除 操作日志
            if (MASOperationLogs != null) MASOperationLogs.Delete();

            // 级联删除 展示日志(聚合SDK客户端到SDKserver日志)
            if (ShowLogs != null) ShowLogs.Delete();

            // The returned value comes from the base delete of this row alone; the child deletions
            // do not add to it.
            return base.OnDelete();
        }
        #endregion

        #region 扩展查询

        /// <summary>
        /// 根据主键查找
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>广告平台商管理实体</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPlatformProvider FindByID(Int64 id)
        {
            // Single-row lookup on the primary key through the cached _.ID field.
            return Find(_.ID, id);
        }
        /// <summary>
        /// 根据客户经理查找
        /// </summary>
        /// <param name="userid">客户经理</param>
        /// <returns>广告平台商管理列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPlatformProvider> FindAllByUserID(Int64 userid)
        {
            // Lists every provider whose UserID equals the given account-manager ID.
            return FindAll(_.UserID, userid);
        }
        #endregion


        #region 自定义方法
        /// <summary>
        /// 根据主键ID判断是否被修改
        /// </summary>
        /// <param name="iCheckData"></param>
        /// <returns>识别码(0:未过期; 1:数据已被修改; 2:数据已被删除;)</returns>
        public static int CheckDataIsModified(ADPlatformProvider iCheckData)
        {
            // Concurrency check against the stored row. It returns 2 when the ID no longer exists,
            // 1 when ModifiedOn differs, and 0 otherwise. The argument must not be null, because
            // its ID is read first.
            ADPlatformProvider p = ADPlatformProvider.Find(_.ID, iCheckData.ID);
            if (null != p)
            {
                // The comparison works at whole-second precision through the formatted strings.
                // For example, 10:15:30.200 against 10:15:30.900 yields 0, while 10:15:30 against
                // 10:15:31 yields 1.
                if (!p.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss").Equals(iCheckData.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss")))
                    return 1;
            }
            else
                return 2;
            return 0;
        }


        /// <summary>
        /// 根据对象指定的键值检测该数据是否存在
        /// </summary>
        /// <param name="iCodeKey">列名</param>
        /// <param name="iCodeValue">列值</param>
        /// <param name="iEntityId">编号</param>
        /// <returns></returns>
        public static bool CheckValueIsExist(String iCodeKey, String iCodeValue, Int64 iEntityId)
        {
            EntityList<ADPlatformProvider> p = null;
            // Matches rows whose column iCodeKey equals iCodeValue, so iCodeKey must be a column
            // name.
            p = FindAll(new String[] { iCodeKey },
                    new Object[] { iCodeValue });
            if (p != null && p.Count > 0)
            {
                // For an existing row (iEntityId > 0), a match counts only if it is another row.
                // For example, updating ID 7 when only row 7 matches returns false, while a single
                // match with ID 9, or any two matches, returns true.
                if (iEntityId > 0)
                {
                    if (p.Count > 1)
                        return true;
                    //当数据一条的时候，并且编号不一样的时候则为存在
                    if (iEntityId != p[0].ID)
                        return true;
                }
                else
                {
                    // For a new row (iEntityId of 0 or less), any match means the value is taken.
                    if (p.Count > 0)
                        return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// 验证邮箱和Android OS、IOS客户端  是否已经注册过
        /// </summary>
        /// <param name="email"></param>
        /// <param name="platName"></param>
        /// <returns></returns>
        public static long CheckValueIsExist(String email,String platName)
        {
            ADPlatformProvider p = null;
            // Both conditions must hold: PlatformName equals platName and LoginEmail equals email.
            // Returning the found ID, or 0 when nothing matches, lets the caller both test for and
            // identify the registration.
            p = Find(new String[] { _.PlatformName, _.LoginEmail },
                    new Object[] { platName, email });
            if (p != null)
            {
                return p.ID;
            }

            return 0;
        }

        #endregion
        #region 自定义

        /// <summary>
        /// Paged search. It replaces a missing or rejected order clause with RegisterDate
        /// descending and sets totalPageCount from the filtered count and pageSize via
        /// GetPageCount. The page offset is (pageIndex - 1) * pageSize, so pageIndex 3 with
        /// pageSize 20 skips 40 rows and returns up to 20.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<ADPlatformProvider> Search(string selectOperation,
            string oprationWhere, string orderClause, ref Int32 totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<ADPlatformProvider> list = new EntityList<ADPlatformProvider>();
            try
            {
                // A caller's clause reaches FindAll only after IsValidOrderClause accepts it.
                // Anything else, such as "Foo DESC" where Foo is not a column, falls back to
                // newest registration first.
                if (string.IsNullOrEmpty(orderClause) || !IsValidOrderClause(orderClause))
                {
                    orderClause = _.RegisterDate + " DESC";
                }

                // The count uses the same filter as the page query, so the page total and the page
                // contents agree.
                totalPageCount = GetPageCount(SearchCount(selectOperation, oprationWhere, null, 0, 0), pageSize);

                list = FindAll(SearchWhere(selectOperation, oprationWhere), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // A null result from FindAll becomes an empty list, so a normal return is never
                // null.
                if (list == null)
                {
                    list = new EntityList<ADPlatformProvider>();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Accepts a comma-separated list whose items are a column name, optionally in square
        /// brackets, followed by at most one ASC or DESC in any case. For example, "[CompanyName]
        /// asc, ID" passes, "ID," fails on its empty item, and "ID DESC;" fails because "DESC;" is
        /// neither keyword.
        /// </summary>
        private static Boolean IsValidOrderClause(String orderClause)
        {
            foreach (String item in orderClause.Split(','))
            {
                String[] parts = item.Trim().Split(new Char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 1 || parts.Length > 2) return false;
                if (parts.Length == 2
                    && !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase)
                    && !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase))
                    return false;
                // Brackets are trimmed before the lookup, so "[ID]" and "ID" both resolve against
                // the table's column metadata.
                String name = parts[0].Trim('[', ']');
                if (String.IsNullOrEmpty(name) || Entity<ADPlatformProvider>.Meta.Table.FindByName(name) == null) return false;
            }
            return true;
        }

        /// <summary>
        /// Counts the rows matching the SearchWhere filter; Search uses it to size the page total.
        /// </summary>
        public static Int32 SearchCount(string selectOperation,
            string oprationWhere, string orderClause, int startRowIndex, int maximumRows)
        {
            return FindCount(SearchWhere(selectOperation, oprationWhere), null, null, 0, 0);
        }

        /// <summary>
        /// Builds the WHERE text starting from " 1=1", so each filter can be appended with a
        /// leading AND. Only the three listed selectOperation values add a condition. Any other
        /// value, or an empty one, leaves " 1=1", which matches every row.
        /// </summary>
        private static String SearchWhere(string selectOperation, string oprationWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" 1=1");
            if (!string.IsNullOrEmpty(selectOperation))
            {
                switch (selectOperation)
                {
                    case "CompanyName": //公司名称
                        // Substring match: the text returned by SafeSql is wrapped in % on both
                        // sides, so a search for abc matches any company name containing abc.
                        builder.AppendFormat(" AND {0} LIKE '%{1}%'", _.CompanyName, SafeSql(oprationWhere)); break;
                    case "ResponsibilityPersonal": //负责人
                        builder.AppendFormat(" AND {0} LIKE '%{1}%'", _.ResponsibilityPersonal, SafeSql(oprationWhere)); break;
                    case "LoginEmail":
                        builder.AppendFormat(" AND {0} LIKE '%{1}%'", _.LoginEmail, SafeSql(oprationWhere)); break;
                }
            }
            return builder.ToString();
        }
    }
    #endregion

}
