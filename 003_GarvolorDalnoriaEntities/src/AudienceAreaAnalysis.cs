/*
 * Maps one row of the AudienceAreaAnalysis table (daily audience counts per advertiser, order,
 * creative, province and city) to an XCode entity and adds the province-level queries behind a map
 * page. The lookup finders read the entity cache while Meta.Count is at most 5000 and query the
 * database above that. The GetData overloads build one grouped SQL statement, run it through
 * FindAll, then run a second query per province for coordinates and flatten one chosen column into
 * strings. GetList runs the same grouped statement as the six-argument GetData and returns the
 * entities unflattened, so aggregate values arrive in the DistributNum and ID properties rather
 * than in columns of the same meaning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities {
    /// <summary>受众分析-区域分析</summary>
    [Serializable]
    [DataObject]
    [Description("受众分析-区域分析")]
    [BindIndex("PK_AUDIENCEAREAANALYSIS", true, "ID")]
    [BindIndex("IX_AudienceAreaAnalysis_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_AudienceAreaAnalysis_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AudienceAreaAnalysis_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("AudienceAreaAnalysis", Description = "受众分析-区域分析", ConnName = "MASPBiz", DbType = DatabaseType.Access)]
    public class AudienceAreaAnalysis : BaseDalnoriaEntity<AudienceAreaAnalysis>, IAudienceAreaAnalysis {
        #region 对象操作
        /// <summary>ADCreative</summary>
        [NonSerialized]
        private ADCreative _ADCreative;

        /// <summary>
        /// Lazy reference to the creative row. It loads only when no object is held, ADCreativeID
        /// is positive and no "ADCreative" key is in Dirtys yet.
        /// </summary>
        [XmlIgnore]
        public ADCreative ADCreative {
            get {
                // The Dirtys key is set even when FindByID returns null, so a missing creative is
                // looked up only once per entity. Assigning through the setter leaves Dirtys
                // untouched.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative")) {
                    _ADCreative = Garvolor.Dalnoria.Entities.ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            set { _ADCreative = value; }
        }

        /// <summary>Advertisers</summary>
        [NonSerialized]
        private Advertisers _Advertisers;

        /// <summary>
        /// Lazy reference to the advertiser row, guarded like ADCreative. The "Advertisers" key in
        /// Dirtys limits the lookup to one attempt, whether or not a row is found.
        /// </summary>
        [XmlIgnore]
        public Advertisers Advertisers {
            get {
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers")) {
                    _Advertisers = Garvolor.Dalnoria.Entities.Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            set { _Advertisers = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="id">主键</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AudienceAreaAnalysis FindByID(Int64 id) {
            // Above 5000 rows by Meta.Count, the query goes straight to the database; otherwise
            // the match comes from the in-memory entity cache.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告创意查找</summary>
        /// <param name="adcreativeid">广告创意</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceAreaAnalysis> FindAllByADCreativeID(Int64 adcreativeid) {
            // Same size switch as FindByID. Below the threshold the filter runs over the cached
            // entity list and returns every row with this creative ID.
            if (Meta.Count > 5000) return FindAll(_.ADCreativeID, adcreativeid);

            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告主查找</summary>
        /// <param name="advertisersid">广告主</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceAreaAnalysis> FindAllByAdvertisersID(Int64 advertisersid) {
            // Returns every row for the advertiser, from the database when Meta.Count exceeds 5000
            // and from the entity cache otherwise.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion

        #region 查询
        /// <summary>
        /// Builds a WHERE text for a keyword search. A null or empty key leaves the expression
        /// empty, so the returned string puts no condition on the query.
        /// </summary>
        private static String SearchWhere(String key) {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();
            // SearchWhereByKeys appends its conditions to the expression's builder, so exp carries
            // them when it is converted to the returned string.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion

        #region 业务上的静态查询
        /// <summary>
        /// 查询区域分析数据，提供给地理位置分析页API使用，返回list<string>,与地图交互
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="type">1表示返回省名称，2表示返回投放量,3表示返回坐标</param>
        /// <returns></returns>
        public static List<string> GetData(Int32 advertisersID, Int32 aDCreativeID, DateTime dtBegin, DateTime dtEnd, Int32 type) {
            // The initial empty list is replaced by the FindAll result below.
            var list = new List<AudienceAreaAnalysis>();
            // The grouped totals are aliased to existing property names, ProvinceName and
            // DistributNum, so FindAll can load each result row into an entity.
            string sql = "select distinct ProvinceName ProvinceName,";
            sql += "ISNULL(SUM(DistributNum),0) DistributNum";
            sql += " from AudienceAreaAnalysis where 1=1 ";
            // An advertiser ID of 0 means no single advertiser. The query then limits rows to
            // advertisers matched by the subquery's IsEffective, DeletionStateCode and Status
            // values.
            if (advertisersID != 0) {
                sql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else {
                sql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            // A creative ID of 0 likewise switches to the subquery over ADCreative with the listed
            // IsEffective, DeletionStateCode and AuditStatus values.
            if (aDCreativeID != 0) {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else {
                sql += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            // The dates are formatted with DateTime's default ToString inside quotes, and both
            // ends are inclusive. Provinces come out with the largest total first.
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ProvinceName order by DistributNum desc", dtBegin, dtEnd);

            list = FindAll(sql).ToList();
            var listResult = new List<String>();
            string strProvinceName = "";
            string strDistributNum = "";
            string strZB = "";
            // One extra query per province runs for every type, even when only names or totals are
            // returned.
            foreach (var a in list) {
                // Single quotes in the province name are doubled so the name stays one SQL string
                // literal. A null name is matched as the empty string.
                var sqlZB = string.Format("select top 1 Longitude,Dimensions from AudienceAreaAnalysis where ProvinceName='{0}'", (a.ProvinceName ?? "").Replace("'", "''"));
                var zbList = FindAll(sqlZB).ToList();
                // A province with no stored row gets a blank entity, so its coordinate string
                // becomes "','".
                var model = zbList.Count > 0 ? zbList[0] : new AudienceAreaAnalysis();
                // Example: a province row named Hubei with a total of 120 and stored coordinates
                // 114.3 and 30.6 gives 'Hubei' for type 1, 120 for type 2 and '114.3,30.6' for
                // type 3.
                strProvinceName = "'" + a.ProvinceName + "'";
                strDistributNum = a.DistributNum.ToString();
                strZB = "'" + (model.Longitude + "," + model.Dimensions) + "'";
                // Only one of the three strings is kept per call, so names, totals and coordinates
                // take separate calls. Any type outside 1–3 returns an empty list.
                if (type == 1) {
                    listResult.Add(strProvinceName);
                }
                if (type == 2) {
                    listResult.Add(strDistributNum);
                }
                if (type == 3) {
                    listResult.Add(strZB);
                }
            }
            // One entry per province row, in the descending-total order of the grouped query.
            return listResult;
        }
        /// <summary>
        /// 查询区域分析数据，提供给地理位置分析页API使用，返回list<string>,与地图交互
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <param name="type">1表示返回省名称，2表示返回投放量,3表示返回坐标</param>
        /// <returns></returns>
        public static List<string> GetData(Int32 advertisersID, Int32 adOrderID, Int32 aDCreativeID, DateTime dtBegin, DateTime dtEnd, Int32 type) {
            // The initial empty list is replaced by the FindAll result.
            var list = new List<AudienceAreaAnalysis>();
            string sql = "select distinct ProvinceName ProvinceName,";
            // Two sums are loaded into mapped properties under borrowed aliases. The
            // DistributNumCPM total goes into DistributNum, and the DistributNumCPC total goes
            // into the entity's ID.
            sql += "ISNULL(SUM(DistributNumCPM),0) DistributNum,ISNULL(SUM(DistributNumCPC),0) ID";
            // Rows without a province name are excluded here, unlike the five-argument overload.
            sql += " from AudienceAreaAnalysis where 1=1 and ProvinceName is not null ";
            if (advertisersID != 0) {
                sql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else {
                sql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            // An order ID of 0 limits rows to orders matched by the subquery's IsEffective and
            // DeletionStateCode values with OrderStatus 2, 3 or 4.
            if (adOrderID != 0) {
                sql += string.Format(" and ADOrderID={0}", adOrderID);
            }
            else {
                sql += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and (OrderStatus=2 or OrderStatus=3 or OrderStatus=4)) ";
            }
            // A creative ID of 0 keeps rows whose creative ID appears in ADOrderCreative, without
            // the status checks of the five-argument overload.
            if (aDCreativeID != 0) {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else {
                sql += " and ADCreativeID in(select ID from ADOrderCreative) ";
            }
            // Same inclusive date range and descending sort as the other overload. The sort is by
            // the DistributNumCPM total, which is aliased as DistributNum.
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ProvinceName order by DistributNum desc", dtBegin, dtEnd);
            list = FindAll(sql).ToList();
            var listResult = new List<String>();
            string strProvinceName = "";
            string strDistributNum = "";
            string strId = "";
            string strZB = "";
            foreach (var a in list) {
                // The per-province coordinate lookup quotes and escapes the name the same way as
                // the five-argument overload.
                var sqlZB = string.Format("select top 1 Longitude,Dimensions from AudienceAreaAnalysis where ProvinceName='{0}'", (a.ProvinceName ?? "").Replace("'", "''"));
                var provinceList = FindAll(sqlZB).ToList();
                // Starts as a blank entity so a province with no stored row still reaches the
                // fallback below.
                var modelZB = new AudienceAreaAnalysis();
                if (provinceList != null && provinceList.Count > 0) {
                    modelZB = provinceList[0];
                }
                strProvinceName = "'" + a.ProvinceName + "'";
                strDistributNum = a.DistributNum.ToString();
                strId = a.ID.ToString();
                // The BaseProvince lookup is used only when both coordinate parts are null. If one
                // part is present, the stored pair is used and the missing part is printed as
                // empty, e.g. '114.3,'.
                if (modelZB.Longitude == null && modelZB.Dimensions == null) {
                    strZB = BaseProvince.GetData(a.ProvinceName);
                }
                else {
                    strZB = "'" + (modelZB.Longitude + "," + modelZB.Dimensions) + "'";
                }
                // Types 1 to 3 match the other overload, and type 4 returns the CPC total carried
                // in ID. Example: CPM 500 and CPC 40 give 500 for type 2 and 40 for type 4.
                if (type == 1) {
                    listResult.Add(strProvinceName);
                }
                if (type == 2) {
                    listResult.Add(strDistributNum);
                }
                if (type == 3) {
                    listResult.Add(strZB);
                }
                if (type == 4) {
                    listResult.Add(strId);
                }
            }
            // One string per province for types 1–4, and an empty list for any other type.
            return listResult;
        }

        /// <summary>
        /// 获取地理数据表
        /// </summary>
        /// <param name="advertisersID"></param>
        /// <param name="adOrderID"></param>
        /// <param name="aDCreativeID"></param>
        /// <param name="dtBegin"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static List<AudienceAreaAnalysis> GetList(Int32 advertisersID, Int32 adOrderID, Int32 aDCreativeID, DateTime dtBegin, DateTime dtEnd) {
            // The initial empty list is replaced by the FindAll result.
            var list = new List<AudienceAreaAnalysis>();
            string sql = "select distinct ProvinceName ProvinceName,";
            // Same aliases as the six-argument GetData. Callers read the DistributNumCPM sum from
            // DistributNum and the DistributNumCPC sum from ID. Unselected properties such as
            // CityName and the coordinates keep their default values.
            sql += "ISNULL(SUM(DistributNumCPM),0) DistributNum,ISNULL(SUM(DistributNumCPC),0) ID";
            sql += " from AudienceAreaAnalysis where 1=1 and ProvinceName is not null ";
            if (advertisersID != 0) {
                sql += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else {
                // An argument of 0 applies the same subquery filters as the six-argument GetData,
                // so the two return matching province rows for the same inputs.
                sql += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (adOrderID != 0) {
                sql += string.Format(" and ADOrderID={0}", adOrderID);
            }
            else {
                sql += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and (OrderStatus=2 or OrderStatus=3 or OrderStatus=4)) ";
            }
            if (aDCreativeID != 0) {
                sql += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else {
                sql += " and ADCreativeID in(select ID from ADOrderCreative) ";
            }
            // Results are sorted by the CPM total in descending order over the inclusive date
            // range. No coordinate lookup is made.
            sql += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ProvinceName order by DistributNum desc", dtBegin, dtEnd);
            list = FindAll(sql).ToList();
            return list;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Backing fields are written directly by the indexer below, which skips the change hooks
        /// that the property setters run.
        /// </summary>
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID {
            get { return _ID; }
            // OnPropertyChanging can refuse the value. Then the field keeps its old value and
            // OnPropertyChanged does not fire. Every mapped property below follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private Int64 _ADOrderID;
        /// <summary>广告订单ID</summary>
        [DisplayName("广告订单ID")]
        [Description("广告订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADOrderID", "广告订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID {
            get { return _ADOrderID; }
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        private Int64 _ADCreativeID;
        /// <summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        /// <summary>
        /// The SQL in this class writes the column as AdBroadcastDate, while the mapping and the _
        /// field use ADBroadcastDate.
        /// </summary>
        private DateTime _ADBroadcastDate;
        /// <summary>广告播出日期（按天统计）</summary>
        [DisplayName("广告播出日期按天统计")]
        [Description("广告播出日期（按天统计）")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "ADBroadcastDate", "广告播出日期（按天统计）", null, "datetime", 3, 0, false)]
        public virtual DateTime ADBroadcastDate {
            get { return _ADBroadcastDate; }
            set { if (OnPropertyChanging("ADBroadcastDate", value)) { _ADBroadcastDate = value; OnPropertyChanged("ADBroadcastDate"); } }
        }

        private Int64 _ProvinceID;
        /// <summary>省份ID</summary>
        [DisplayName("省份ID")]
        [Description("省份ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(6, "ProvinceID", "省份ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ProvinceID {
            get { return _ProvinceID; }
            set { if (OnPropertyChanging("ProvinceID", value)) { _ProvinceID = value; OnPropertyChanged("ProvinceID"); } }
        }

        private String _ProvinceName;
        /// <summary>省份名称</summary>
        [DisplayName("省份名称")]
        [Description("省份名称")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "ProvinceName", "省份名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ProvinceName {
            get { return _ProvinceName; }
            set { if (OnPropertyChanging("ProvinceName", value)) { _ProvinceName = value; OnPropertyChanged("ProvinceName"); } }
        }

        private Int64 _CityID;
        /// <summary>城市ID</summary>
        [DisplayName("城市ID")]
        [Description("城市ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(8, "CityID", "城市ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CityID {
            get { return _CityID; }
            set { if (OnPropertyChanging("CityID", value)) { _CityID = value; OnPropertyChanged("CityID"); } }
        }

        private String _CityName;
        /// <summary>城市名称</summary>
        [DisplayName("城市名称")]
        [Description("城市名称")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(9, "CityName", "城市名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String CityName {
            get { return _CityName; }
            set { if (OnPropertyChanging("CityName", value)) { _CityName = value; OnPropertyChanged("CityName"); } }
        }

        /// <summary>
        /// Coordinates are kept as text, not numbers. GetData joins Longitude and Dimensions with a
        /// comma and wraps the pair in single quotes.
        /// </summary>
        private String _Longitude;
        /// <summary>经度</summary>
        [DisplayName("经度")]
        [Description("经度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(10, "Longitude", "经度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Longitude {
            get { return _Longitude; }
            set { if (OnPropertyChanging("Longitude", value)) { _Longitude = value; OnPropertyChanged("Longitude"); } }
        }

        private String _Dimensions;
        /// <summary>维度</summary>
        [DisplayName("维度")]
        [Description("维度")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(11, "Dimensions", "维度", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Dimensions {
            get { return _Dimensions; }
            set { if (OnPropertyChanging("Dimensions", value)) { _Dimensions = value; OnPropertyChanged("Dimensions"); } }
        }

        /// <summary>
        /// In the grouped queries above, this property receives a SUM rather than a single row's
        /// count.
        /// </summary>
        private Int64 _DistributNum;
        /// <summary>分布数量</summary>
        [DisplayName("分布数量")]
        [Description("分布数量")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(12, "DistributNum", "分布数量", null, "bigint", 19, 0, false)]
        public virtual Int64 DistributNum {
            get { return _DistributNum; }
            set { if (OnPropertyChanging("DistributNum", value)) { _DistributNum = value; OnPropertyChanged("DistributNum"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name] {
            // Gives access by column name to the backing fields, falling back to the base indexer
            // for names it does not list, such as extra columns a query returns.
            get {
                switch (name) {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "ADBroadcastDate": return _ADBroadcastDate;
                    case "ProvinceID": return _ProvinceID;
                    case "ProvinceName": return _ProvinceName;
                    case "CityID": return _CityID;
                    case "CityName": return _CityName;
                    case "Longitude": return _Longitude;
                    case "Dimensions": return _Dimensions;
                    case "DistributNum": return _DistributNum;
                    default: return base[name];
                }
            }
            // Convert turns a null value into 0, DateTime.MinValue or an empty string. A value
            // that cannot be converted throws. Listed names skip OnPropertyChanging and
            // OnPropertyChanged, unlike the property setters.
            set {
                switch (name) {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "ADBroadcastDate": _ADBroadcastDate = Convert.ToDateTime(value); break;
                    case "ProvinceID": _ProvinceID = Convert.ToInt64(value); break;
                    case "ProvinceName": _ProvinceName = Convert.ToString(value); break;
                    case "CityID": _CityID = Convert.ToInt64(value); break;
                    case "CityName": _CityName = Convert.ToString(value); break;
                    case "Longitude": _Longitude = Convert.ToString(value); break;
                    case "Dimensions": _Dimensions = Convert.ToString(value); break;
                    case "DistributNum": _DistributNum = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得受众分析-区域分析字段信息的快捷方式</summary>
        public class _ {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            ///<summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            ///<summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            ///<summary>广告播出日期（按天统计）</summary>
            public static readonly Field ADBroadcastDate = FindByName("ADBroadcastDate");

            ///<summary>省份ID</summary>
            public static readonly Field ProvinceID = FindByName("ProvinceID");

            ///<summary>省份名称</summary>
            public static readonly Field ProvinceName = FindByName("ProvinceName");

            ///<summary>城市ID</summary>
            public static readonly Field CityID = FindByName("CityID");

            ///<summary>城市名称</summary>
            public static readonly Field CityName = FindByName("CityName");

            ///<summary>经度</summary>
            public static readonly Field Longitude = FindByName("Longitude");

            ///<summary>维度</summary>
            public static readonly Field Dimensions = FindByName("Dimensions");

            ///<summary>分布数量</summary>
            public static readonly Field DistributNum = FindByName("DistributNum");

            /// <summary>
            /// Each shortcut resolves its column from the table metadata once, when the nested
            /// class is first used. The finders above pass these fields to Find, FindAll and the
            /// cache.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
