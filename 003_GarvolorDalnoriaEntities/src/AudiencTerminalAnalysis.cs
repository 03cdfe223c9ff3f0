/*
 * Maps one row of the AudiencTerminalAnalysis table to an entity and adds static reporting queries
 * over it. Each row holds a distribution count for one terminal, on one broadcast day, under an
 * advertiser, order and creative. The ADCreative and Advertisers properties load their related
 * entities the first time they are read. The query methods build raw SQL text and run it through
 * FindAll. In most of them a zero id means "no specific id", which either drops that filter or
 * swaps in a subquery on fixed status columns. Several queries alias an aggregate as ID, so the
 * returned entities carry a total or a count in ID instead of a row key. GetData calls GetResult,
 * and GetX, GetResult and GetData return bracketed array text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Dalnoria.OSS.Business.OssCommon;


namespace Garvolor.Dalnoria.Entities
{
    /// <summary>受众分析-终端分析</summary>
    [Serializable]
    [DataObject]
    [Description("受众分析-终端分析")]
    [BindIndex("PK_AUDIENCTERMINALANALYSIS", true, "ID")]
    [BindIndex("IX_AudiencTerminalAnalysis_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("IX_AudiencTerminalAnalysis_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AudiencTerminalAnalysis_ADCreativeID", false, "ADCreativeID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindTable("AudiencTerminalAnalysis", Description = "受众分析-终端分析", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AudiencTerminalAnalysis : BaseDalnoriaEntity<AudiencTerminalAnalysis>, IAudiencTerminalAnalysis
    {
    	#region 导航属性

        /// <summary>ADCreative</summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        /// <summary>创意ID</summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // Lookup happens only once per instance: the Dirtys key acts as a "tried already"
                // marker, and an id of zero or below skips the lookup and yields null.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    // Goes through ADCreative.FindByID, so whether the result comes from the
                    // database or a cache is decided by that type.
                    _ADCreative = Garvolor.Dalnoria.Entities.ADCreative.FindByID(ADCreativeID);
                    // The marker is set even when FindByID returns null, so a missing creative is
                    // not queried again on every read.
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            // Assigning the object does not change ADCreativeID, so the navigation object and the
            // id column can disagree until one is updated.
            set { _ADCreative = value; }
        }
        /// <summary>Advertisers</summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主ID</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Same one-shot lazy load as ADCreative, keyed on AdvertisersID and its own Dirtys
                // marker.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Garvolor.Dalnoria.Entities.Advertisers.FindByID(AdvertisersID);
                    // Marks the lookup as done even when no advertiser was found, so later reads
                    // return null without querying again.
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // Setting the object leaves AdvertisersID untouched.
            set { _Advertisers = value; }
        }
    	#endregion

        #region 属性

        /// <summary>
        /// On rows loaded directly from the table this is the bigint key. The aggregate queries
        /// below alias a total or a count as ID, so on their results it holds that number instead.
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
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true. Otherwise the assignment is silently dropped.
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
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private Int64 _ADOrderID;
        /// <summary>广告订单ID</summary>
        [DisplayName("广告订单ID")]
        [Description("广告订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADOrderID", "广告订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID
        {
            get { return _ADOrderID; }
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        private Int64 _ADCreativeID;
        /// <summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        /// <summary>
        /// Compared in the queries below against dtBegin and dtEnd with inclusive bounds on both
        /// ends.
        /// </summary>
        private DateTime _ADBroadcastDate;
        /// <summary>广告播出日期（按天统计）</summary>
        [DisplayName("广告播出日期按天统计")]
        [Description("广告播出日期（按天统计）")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(5, "ADBroadcastDate", "广告播出日期（按天统计）", null, "datetime", 3, 0, false)]
        public virtual DateTime ADBroadcastDate
        {
            get { return _ADBroadcastDate; }
            set { if (OnPropertyChanging("ADBroadcastDate", value)) { _ADBroadcastDate = value; OnPropertyChanged("ADBroadcastDate"); } }
        }

        /// <summary>
        /// Nullable nvarchar(100). The grouped queries use it together with TerminalName as the
        /// group key for one terminal.
        /// </summary>
        private String _TerminalKey;
        /// <summary>终端Key</summary>
        [DisplayName("终端Key")]
        [Description("终端Key")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(6, "TerminalKey", "终端Key", null, "nvarchar(100)", 0, 0, true)]
        public virtual String TerminalKey
        {
            get { return _TerminalKey; }
            set { if (OnPropertyChanging("TerminalKey", value)) { _TerminalKey = value; OnPropertyChanged("TerminalKey"); } }
        }

        private String _TerminalName;
        /// <summary>终端品牌名称</summary>
        [DisplayName("终端品牌名称")]
        [Description("终端品牌名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(7, "TerminalName", "终端品牌名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String TerminalName
        {
            get { return _TerminalName; }
            set { if (OnPropertyChanging("TerminalName", value)) { _TerminalName = value; OnPropertyChanged("TerminalName"); } }
        }

        /// <summary>
        /// The count that every ranking, percentage, sum and ordering in the queries is built from.
        /// </summary>
        private Int64 _DistributNum;
        /// <summary>分布数量</summary>
        [DisplayName("分布数量")]
        [Description("分布数量")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(8, "DistributNum", "分布数量", null, "bigint", 19, 0, false)]
        public virtual Int64 DistributNum
        {
            get { return _DistributNum; }
            set { if (OnPropertyChanging("DistributNum", value)) { _DistributNum = value; OnPropertyChanged("DistributNum"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Name-based access that reads and writes the backing fields directly. Unlike the
            // property setters, it does not call OnPropertyChanging or OnPropertyChanged.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "ADBroadcastDate": return _ADBroadcastDate;
                    case "TerminalKey": return _TerminalKey;
                    case "TerminalName": return _TerminalName;
                    case "DistributNum": return _DistributNum;
                    // Names not listed here go to the base indexer, so the switch covers only this
                    // table's eight columns.
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Convert.ToInt64(null) gives 0, so a null value becomes a zero key rather
                    // than an exception.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    // Convert.ToDateTime(null) gives DateTime.MinValue. A string value is parsed
                    // using the current culture.
                    case "ADBroadcastDate": _ADBroadcastDate = Convert.ToDateTime(value); break;
                    // Convert.ToString on a null object gives an empty string, so a null assigned
                    // through here is stored as "" rather than null.
                    case "TerminalKey": _TerminalKey = Convert.ToString(value); break;
                    case "TerminalName": _TerminalName = Convert.ToString(value); break;
                    case "DistributNum": _DistributNum = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得受众分析-终端分析字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves each column name against the table metadata once, when the static fields of
            /// this nested class are initialized.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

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

            ///<summary>终端Key</summary>
            public static readonly Field TerminalKey = FindByName("TerminalKey");

            ///<summary>终端品牌名称</summary>
            public static readonly Field TerminalName = FindByName("TerminalName");

            ///<summary>分布数量</summary>
            public static readonly Field DistributNum = FindByName("DistributNum");
        }
        #endregion

        #region 扩展查询

        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AudiencTerminalAnalysis FindByID(Int64 id)
        {
            // Above 5000 rows in Meta.Count the lookup goes to the database. At or below it, the
            // lookup searches the in-memory entity cache. For example, 4000 rows read the cache
            // and 6000 rows issue a query.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据创意ID查找</summary>
        /// <param name="adcreativeid">创意ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudiencTerminalAnalysis> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Same threshold rule as FindByID, returning every row for the creative either from a
            // database query or from the cached entity list.
            if (Meta.Count > 5000)
                return FindAll(_.ADCreativeID, adcreativeid);
            // 单对象缓存
            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudiencTerminalAnalysis> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Same 5000-row switch between a database FindAll and a search of the cached entity
            // list, filtered on AdvertisersID.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid);
            // 单对象缓存
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }     
        #endregion

        #region 高级查询

        /// <summary>
        /// A null or empty key adds no condition, so the returned expression is empty and places no
        /// restriction on a search.
        /// </summary>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();

            // 如果有关键字，则进行模糊搜索
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            // The WhereExpression is returned where a String is declared, so its conversion to
            // text produces the condition string.
            return exp;
        }
        #endregion

        #region 自定义方法
        /// <summary>获取某个时间段广告主(素材)的具体TOP10</summary>
        /// <param name="advertisersID">ID</param>
        /// <param name="aDCreativeID">素材id</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static StringBuilder GetX(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Result shape, for example ['Brand A','Brand B']. When no rows match, the builder
            // stays empty rather than holding "[]".
            StringBuilder sb = new StringBuilder();
            // The advertiser filter is always applied, including when advertisersID is 0.
            string strSQLX = string.Format("select top 10 TerminalName from AudiencTerminalAnalysis where AdvertisersID={0} ", advertisersID);
            // A creative id of 0 leaves the creative filter out, so all creatives of the
            // advertiser count.
            if (aDCreativeID != 0)
            {
                strSQLX += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            // Both dates are written with DateTime's default text format and compared inclusively.
            // If dtEnd is a day at midnight, only that day's rows stamped exactly at midnight are
            // included.
            strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            // FindAll with a full SQL statement maps only the selected column, so entities carry
            // TerminalName and default values elsewhere.
            List<AudiencTerminalAnalysis> list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();

            // Brackets are added only when there is at least one name, which keeps the empty case
            // as an empty string.
            if (list.Count > 0)
            {
                sb.Append("[");
                foreach (var x in list)
                {
                    sb.Append("'");
                    sb.Append(x.TerminalName);
                    sb.Append("',");
                }
                // Deletes the final comma before closing the array, so "['A','B'," becomes
                // "['A','B']".
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sb;
        }
        /// <summary>获取某个时间段广告主(素材)的具体TOP10</summary>
        /// <param name="advertisersID">ID</param>
        /// <param name="aDCreativeID">素材id</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static StringBuilder GetResult(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            StringBuilder sb = new StringBuilder();
            // SUM(DistributNum) over() is evaluated across every row that matches the WHERE clause
            // before TOP 10 is applied, and it is aliased as ID. Each of the ten rows therefore
            // carries the grand total for the whole filter.
            string strSQLX = string.Format("select top 10 TerminalName,DistributNum,SUM(DistributNum) over()as ID from AudiencTerminalAnalysis where AdvertisersID={0} ", advertisersID);
            if (aDCreativeID != 0)
            {
                strSQLX += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            List<AudiencTerminalAnalysis> list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            // The opening bracket is written before the query result is checked, so an empty
            // result still yields "[]".
            sb.Append("[");
            foreach (AudiencTerminalAnalysis ata in list)
            {
                // Share of the total as a percentage, rounded to one decimal. For example,
                // DistributNum 250 with a total (ID) of 1000 gives 250/1000*100 = 25, and 1/3 of
                // the total gives 33.3.
                sb.Append((Math.Round((Convert.ToSingle(ata.DistributNum) / Convert.ToSingle(ata.ID)) * 100, 1)));
                sb.Append(",");
            }
            // A comma is stripped only when it is the last character, which happens only after at
            // least one value was appended.
            if (sb.ToString().LastIndexOf(",") == sb.Length - 1)
            {
                sb.Remove(sb.ToString().LastIndexOf(","), 1);
            }
            sb.Append("]");
            return sb;
        }
        /// <summary>获取某个时间段广告主(素材)的具体TOP10</summary>
        /// <param name="advertisersID">ID</param>
        /// <param name="aDCreativeID">素材id</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static StringBuilder GetData(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            StringBuilder sb = new StringBuilder();
            // GetResult returns at least "[]", so this test passes on every call and the series is
            // built even when no rows match.
            if (GetResult(advertisersID, aDCreativeID, dtBegin, dtEnd).ToString() != string.Empty)
            {
                sb.Append("[");
                // Builds a single series object with an empty name array, for example [{
                // name:[''],data:[25,12.5]}].
                sb.Append("{ name:");
                sb.Append("['']");
                sb.Append(",data:");
                // GetResult is called a second time here, so its query runs again.
                sb.Append(GetResult(advertisersID, aDCreativeID, dtBegin, dtEnd));
                sb.Append("},");
                // Removes the comma left after the closing brace before closing the outer array.
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sb;
        }
        /// <summary>获取广告主(素材)的终端分析详细数据</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static List<AudiencTerminalAnalysis> GetDetailData(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Returns every matching row with no TOP limit. Each entity holds TerminalName and
            // DistributNum, with ID set to the window total over all matching rows.
            List<AudiencTerminalAnalysis> list = new List<AudiencTerminalAnalysis>();
            string strSQLX = "select TerminalName,DistributNum,";
            // Appends only spaces, separating the select list from the text added next.
            strSQLX += "  ";
            // A nonzero advertiser id filters on that advertiser. Zero instead restricts rows to
            // advertisers whose IsEffective, DeletionStateCode and Status columns hold the listed
            // values.
            if (advertisersID != 0)
            {
                // Uses placeholder {1}, and the same advertisersID is passed in both argument
                // positions, so the value written is advertisersID.
                strSQLX += string.Format("SUM(DistributNum) over()as ID from AudiencTerminalAnalysis where 1=1 and AdvertisersID={1}", advertisersID, advertisersID);
            }
            else
            {
                strSQLX += "SUM(DistributNum) over()as ID from AudiencTerminalAnalysis where 1=1 and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }

            // Same pattern for the creative: a nonzero id filters directly, and zero limits rows
            // to creatives selected by their IsEffective, DeletionStateCode and AuditStatus
            // values.
            if (aDCreativeID != 0)
            {
                strSQLX += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strSQLX += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            // Inclusive date range, then rows are ordered by DistributNum from largest to
            // smallest.
            strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            return list;
        }
        /// <summary>获取广告主(素材)的终端分析详data数据</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static List<AudiencTerminalAnalysis> GetTop10Data(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Same filters as the four-argument GetDetailData but limited to the ten largest
            // DistributNum rows. ID still carries the total over all matching rows, not just the
            // ten.
            List<AudiencTerminalAnalysis> list = new List<AudiencTerminalAnalysis>();
            string strSQLX = "select top 10 TerminalName,DistributNum,";
            if (advertisersID != 0)
            {
                strSQLX += string.Format("SUM(DistributNum) over()as ID from AudiencTerminalAnalysis where 1=1 and AdvertisersID={1}", advertisersID, advertisersID);
            }
            else
            {
                strSQLX += "SUM(DistributNum) over()as ID from AudiencTerminalAnalysis where 1=1 and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }

            if (aDCreativeID != 0)
            {
                strSQLX += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strSQLX += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            return list;
        }
        /// <summary>获取广告主(素材)的终端分析详细数据</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static List<AudiencTerminalAnalysis> GetPager(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd, int PageIndex, int PageSize)
        {
            // Page rows are selected with a NOT IN skip. The first PageSize*(PageIndex-1) IDs by
            // DistributNum are excluded, and the next PageSize rows are taken. PageIndex is
            // 1-based: with PageIndex 3 and PageSize 10, the top 20 IDs are skipped and 10 rows
            // are returned.
            List<AudiencTerminalAnalysis> list = new List<AudiencTerminalAnalysis>();
            string strPage = string.Empty;
            // The four branches cover every combination of zero and nonzero advertiser and
            // creative ids, so strPage is always set.
            if (advertisersID != 0 && aDCreativeID == 0)
            {
                strPage = string.Format("select top {0} * from AudiencTerminalAnalysis where ID not in(select top {1} ID from AudiencTerminalAnalysis where AdvertisersID={2} order by DistributNum desc) ", PageSize, PageSize * (PageIndex - 1), advertisersID);
            }
            else if (advertisersID == 0 && aDCreativeID == 0)
            {
                strPage = string.Format("select top {0} * from AudiencTerminalAnalysis where ID not in(select top {1} ID from AudiencTerminalAnalysis where 1=1 order by DistributNum desc) ", PageSize, PageSize * (PageIndex - 1));
            }
            else if (advertisersID == 0 && aDCreativeID != 0)
            {
                strPage = string.Format("select top {0} * from AudiencTerminalAnalysis where ID not in(select top {1} ID from AudiencTerminalAnalysis where ADCreativeID={2} order by DistributNum desc) ", PageSize, PageSize * (PageIndex - 1), aDCreativeID);
            }
            else if (advertisersID != 0 && aDCreativeID != 0)
            {
                strPage = string.Format("select top {0} * from AudiencTerminalAnalysis where ID not in(select top {1} ID from AudiencTerminalAnalysis where AdvertisersID={2} and ADCreativeID={3} order by DistributNum desc) ", PageSize, PageSize * (PageIndex - 1), advertisersID, aDCreativeID);
            }
            // The shared filter text starts with " and " so it can be appended after an existing
            // condition, both inside the subquery and after the outer NOT IN.
            string strWhere = string.Empty;
            if (advertisersID != 0)
            {
                strWhere += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                strWhere += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }

            if (aDCreativeID != 0)
            {
                strWhere += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strWhere += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            // Date bounds are inclusive and belong to the shared filter, so both the skip subquery
            // and the outer query apply the same range.
            strWhere += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}'", dtBegin, dtEnd);
            // Replace inserts the filter into the subquery just before its closing " order by
            // DistributNum desc) ", then the filter and ordering are appended to the outer query.
            // The match is exact text, so changing the subquery's spacing or ordering stops the
            // filter from reaching it.
            strPage = strPage.Replace(" order by DistributNum desc) ", strWhere + " order by DistributNum desc) ") + strWhere + " order by DistributNum desc";
            // Pages over raw rows, not terminal groups, so one terminal can appear on several
            // pages.
            list = AudiencTerminalAnalysis.FindAll(strPage);
            return list;
        }
        /// <summary>获取终端分析详细数据条数</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static int GetTotal(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            int rows = 0;
            // COUNT is aliased as ID so the single result row can be mapped into an entity and
            // read from its ID property.
            string strSQLX = "select count(ID) as ID from AudiencTerminalAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                // Placeholder {1} with advertisersID in both positions writes the advertiser id.
                strSQLX += string.Format(" and AdvertisersID={1}", advertisersID, advertisersID);
            }
            else
            {
                strSQLX += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }

            if (aDCreativeID != 0)
            {
                strSQLX += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strSQLX += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            // Same zero-means-filtered-by-status conditions and inclusive date range as the
            // four-argument GetDetailData and GetPager, so the count matches their row set.
            strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' ", dtBegin, dtEnd);
            List<AudiencTerminalAnalysis> list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            // A COUNT without GROUP BY always returns one row, so list[0] exists. The Int64 count
            // is narrowed to int.
            rows = Convert.ToInt32(list[0].ID);
            return rows;
        }
        /// <summary>获取终端分析详细数据条数</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static int GetSum(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            int rows = 0;
            // SUM without GROUP BY returns a single row, aliased as DistributNum so it lands in
            // that property.
            string strSQLX = "select SUM(DistributNum) as DistributNum from AudiencTerminalAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                strSQLX += string.Format(" and AdvertisersID={1}", advertisersID, advertisersID);
            }
            else
            {
                strSQLX += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }

            if (aDCreativeID != 0)
            {
                strSQLX += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strSQLX += " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' ", dtBegin, dtEnd);
            List<AudiencTerminalAnalysis> list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            // Convert.ToInt32 on an Int64 throws OverflowException when the sum exceeds int range.
            rows = Convert.ToInt32(list[0].DistributNum);
            return rows;
        }

        /// <summary>获取广告主(素材)的终端分析详细数据</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="adOrderID">广告订单ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static List<AudiencTerminalAnalysis> GetPager(int advertisersID, int adOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd, int PageIndex, int PageSize)
        {
            List<AudiencTerminalAnalysis> list = new List<AudiencTerminalAnalysis>();
            string strPage = string.Empty;
            string filed = string.Empty;
            StringBuilder sbSQL = new StringBuilder();
            // Builds a derived table that sums DistributNum per TerminalKey and TerminalName. A
            // scalar subquery with the same filters supplies the grand total as ID on every group
            // row.
            if (advertisersID != 0 && adOrderID != 0 && aDCreativeID != 0)
            {//广告主和广告订单和素材有选择
                sbSQL.Append("(");
                sbSQL.Append("select TerminalKey,TerminalName,sum(DistributNum) as DistributNum,");
                sbSQL.Append(string.Format("(select SUM(DistributNum) from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} and AdBroadcastDate>='{3}' and AdBroadcastDate<='{4}')as ID ", advertisersID, adOrderID, aDCreativeID, dtBegin, dtEnd));
                sbSQL.Append(string.Format(" from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, adOrderID, aDCreativeID));
                sbSQL.Append(string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by TerminalKey,TerminalName ", dtBegin, dtEnd));
                sbSQL.Append(" ) a ");
            }
            else if (advertisersID != 0 && adOrderID != 0)
            {//广告主和广告订单有选择
                sbSQL.Append("(");
                sbSQL.Append("select TerminalKey,TerminalName,sum(DistributNum) as DistributNum,");
                sbSQL.Append(string.Format("(select SUM(DistributNum) from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} and AdBroadcastDate>='{2}' and AdBroadcastDate<='{3}')as ID ", advertisersID, adOrderID, dtBegin, dtEnd));
                sbSQL.Append(string.Format(" from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} ", advertisersID, adOrderID));
                sbSQL.Append(string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by TerminalKey,TerminalName ", dtBegin, dtEnd));
                sbSQL.Append(" ) a ");
            }
            else
            {
                // Returns an empty list without querying whenever the advertiser or the order id
                // is zero.
                return list;
            }
                // TerminalKey and TerminalName follow DistributNum in the ordering so groups with
                // equal sums keep a fixed order across pages.
                filed = " DistributNum desc,TerminalKey desc,TerminalName desc";
                strPage = " *";
            
            // Passes page size, 1-based page index, the column list, the parenthesized derived
            // table aliased a, and the ordering to the pager helper, which returns the final SQL.
            strPage = BuildPagerSqlHelper.BuildPagerDateSetSql(PageSize, PageIndex, strPage, sbSQL.ToString(),filed);
            list = AudiencTerminalAnalysis.FindAll(strPage);
            return list;
        }
        /// <summary>获取广告主(素材)的终端分析详data数据</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDOrderID">广告订单ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static List<AudiencTerminalAnalysis> GetTop10Data(int advertisersID, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            List<AudiencTerminalAnalysis> list = new List<AudiencTerminalAnalysis>();
            // Groups by terminal and takes the ten largest summed counts. ID is the
            // scalar-subquery total over the same filters, so callers can compute shares.
            string strSQLX = "select top 10 TerminalKey,TerminalName,sum(DistributNum) as DistributNum,";
            if (advertisersID != 0 && aDOrderID != 0 && aDCreativeID != 0)
            {
                strSQLX += string.Format("(select SUM(DistributNum) from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} and AdBroadcastDate>='{3}' and AdBroadcastDate<='{4}')as ID ", advertisersID, aDOrderID, aDCreativeID, dtBegin, dtEnd);
                strSQLX += string.Format(" from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, aDOrderID, aDCreativeID);
                strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by TerminalKey,TerminalName order by DistributNum desc", dtBegin, dtEnd);
                list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            }
            else if (advertisersID != 0 && aDOrderID != 0)
            {
                strSQLX += string.Format("(select SUM(DistributNum) from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} and AdBroadcastDate>='{2}' and AdBroadcastDate<='{3}')as ID ", advertisersID, aDOrderID, dtBegin, dtEnd);
                strSQLX += string.Format(" from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} ", advertisersID, aDOrderID);
                strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by TerminalKey,TerminalName order by DistributNum desc", dtBegin, dtEnd);
                list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            }
            else
            {
                // Any missing advertiser or order id yields an empty list and no query.
                list = new List<AudiencTerminalAnalysis>();
            }
            return list;
        }
        /// <summary>获取终端分析详细数据条数</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDOrderID">广告订单ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static int GetTotal(int advertisersID, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            int rows = 0;
            // Counts distinct terminal groups by loading the grouped rows and taking the list
            // length in memory. The advertiser and order must both be nonzero, otherwise the
            // result is 0.
            string strSQLX = "select TerminalKey,TerminalName from AudiencTerminalAnalysis where 1=1 ";
            if (advertisersID != 0 && aDOrderID != 0 && aDCreativeID != 0)
            {//广告主和广告订单和素材有选择
                strSQLX += string.Format(" and AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, aDOrderID, aDCreativeID);
                // GROUP BY TerminalKey,TerminalName makes each result row one terminal, so the row
                // count equals the number of pages' worth of groups GetPager(7 args) can return.
                strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by TerminalKey,TerminalName ", dtBegin, dtEnd);
                List<AudiencTerminalAnalysis> list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
                if (list.Count > 0)
                {
                    rows = list.Count;
                }
            }
            else if (advertisersID != 0 && aDOrderID != 0 )
            {//广告主和广告订单有选择
                strSQLX += string.Format(" and AdvertisersID={0} and ADOrderID={1} ", advertisersID, aDOrderID);
                strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by TerminalKey,TerminalName ", dtBegin, dtEnd);
                List<AudiencTerminalAnalysis> list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
                if (list.Count > 0)
                {
                    rows = list.Count;
                }
            }
            else
            {
                rows = 0;
            }
            return rows;
        }

        /// <summary>获取广告主订单素材播放数量总和</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="adOrderID">广告订单ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static int GetSum(int advertisersID, int adOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            int rows = 0;
            // Unlike the other overloads, each zero id here expands to its own subquery. Zero
            // selects advertisers by status columns, orders whose OrderStatus is 2, 3 or 4, and
            // creatives that appear in ADOrderCreative.
            string strSQLX = "select SUM(DistributNum) as DistributNum from AudiencTerminalAnalysis where 1=1 ";
            if (advertisersID != 0)
            {
                strSQLX += string.Format(" and AdvertisersID={0}", advertisersID);
            }
            else
            {
                strSQLX += " and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (adOrderID != 0)
            {
                strSQLX += string.Format(" and ADOrderID={0}", adOrderID);
            }
            else
            {
                strSQLX += " and ADOrderID in(select ID from ADOrder where IsEffective=1 and DeletionStateCode=0 and OrderStatus in(2,3,4)) ";
            }

            if (aDCreativeID != 0)
            {
                strSQLX += string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                strSQLX += " and ADCreativeID in(select ID from ADOrderCreative) ";
            }
            // Inclusive date range on the same row set the three id filters selected.
            strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' ", dtBegin, dtEnd);
            List<AudiencTerminalAnalysis> list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            // The single aggregate row is read from list[0]. Narrowing to int throws
            // OverflowException if the sum exceeds int range.
            rows = Convert.ToInt32(list[0].DistributNum);
            return rows;
        }
        /// <summary>获取广告主(素材)的终端分析详细数据</summary>
        /// <param name="advertisersID">广告主ID</param>
        /// <param name="aDOrderID">广告订单ID</param>
        /// <param name="aDCreativeID">素材ID</param>
        /// <param name="dtBegin">开始时间</param>
        /// <param name="dtEnd">结束时间</param>
        public static List<AudiencTerminalAnalysis> GetDetailData(int advertisersID, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            // Same grouped query as the five-argument GetTop10Data but without a TOP limit, so
            // every terminal group is returned with its summed count and the grand total in ID.
            List<AudiencTerminalAnalysis> list = new List<AudiencTerminalAnalysis>();
            string strSQLX = "select TerminalKey,TerminalName,sum(DistributNum) as DistributNum,";
            if (advertisersID != 0 && aDOrderID != 0 && aDCreativeID != 0)
            {//广告主和广告订单和素材有选择
                strSQLX += string.Format("(select SUM(DistributNum) from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} and AdBroadcastDate>='{3}' and AdBroadcastDate<='{4}')as ID ", advertisersID, aDOrderID, aDCreativeID, dtBegin, dtEnd);
                strSQLX += string.Format(" from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, aDOrderID, aDCreativeID);
                strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by TerminalKey,TerminalName order by DistributNum desc", dtBegin, dtEnd);
                list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            }
            else if (advertisersID != 0 && aDOrderID != 0)
            {//广告主和广告订单有选择
                strSQLX += string.Format("(select SUM(DistributNum) from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} and AdBroadcastDate>='{2}' and AdBroadcastDate<='{3}')as ID ", advertisersID, aDOrderID, dtBegin, dtEnd);
                strSQLX += string.Format(" from AudiencTerminalAnalysis where AdvertisersID={0} and ADOrderID={1} ", advertisersID, aDOrderID);
                // This branch adds TerminalKey and TerminalName as tie-breakers after
                // DistributNum, matching the order used by the seven-argument GetPager.
                strSQLX += string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by TerminalKey,TerminalName order by DistributNum desc,TerminalKey desc,TerminalName desc", dtBegin, dtEnd);
                list = AudiencTerminalAnalysis.FindAll(strSQLX).ToList();
            }
            else
            {
                // Any missing advertiser or order id returns an empty list without querying.
                list = new List<AudiencTerminalAnalysis>();
            }
            return list;
        }
        #endregion
    }
}
