/*
 * Reads and writes per-day rows of distribution counts per ISP for an advertiser, ad order and
 * creative, and turns the top ten ISPs into array text written in JavaScript literal syntax. Each
 * reporting method builds a raw SQL query from its IDs and date range, runs it through FindAll,
 * and formats the rows. The rows are sorted by DistributNum, largest first. GetData wraps the
 * percentage array from GetResult in a single series object. The ID finders read the entity cache
 * while the table holds at most 5000 rows and query the database above that. The related creative
 * and advertiser are loaded on first access.
 */
namespace Garvolor.Dalnoria.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Xml.Serialization;
    using XCode;
    using XCode.Cache;
    using XCode.Configuration;
    using XCode.DataAccessLayer;
    /// <summary>
    /// Binds the class to its table on the MASPBiz connection. Each of the three foreign-key
    /// columns is indexed and related to the ID column of its own table.
    /// </summary>
    [BindTable("AudienceNetworkAnalysisISP", Description="受众分析-网络分析-运营商", ConnName="MASPBiz", DbType=DatabaseType.SqlServer), DataObject, Description("受众分析-网络分析-运营商"), BindIndex("PK_AUDIENCENETWORKANALYSISISP", true, "ID"), BindIndex("IX_AudienceNetworkAnalysisISP_AdvertisersID", false, "AdvertisersID"), BindIndex("IX_AudienceNetworkAnalysisISP_ADOrderID", false, "ADOrderID"), BindIndex("IX_AudienceNetworkAnalysisISP_ADCreativeID", false, "ADCreativeID"), BindRelation("ADCreativeID", false, "ADCreative", "ID"), BindRelation("AdvertisersID", false, "Advertisers", "ID"), BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [Serializable]
    public class AudienceNetworkAnalysisISP : BaseDalnoriaEntity<AudienceNetworkAnalysisISP>, IAudienceNetworkAnalysisISP
    {
        /// <summary>
        /// Lazily loaded related entities are NonSerialized, so serializing a row carries only its
        /// foreign-key IDs and the relation is fetched again after deserialization.
        /// </summary>
        [NonSerialized]
        private ADCreative _ADCreative;
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>
        /// Backing fields for the mapped columns; the properties write them with change
        /// notification, while the indexer writes them directly.
        /// </summary>
        private long _ID;
        private long _AdvertisersID;
        private long _ADOrderID;
        private long _ADCreativeID;
        private DateTime _ADBroadcastDate;
        private long _IsPid;
        private string _ISPName;
        private long _DistributNum;

        /// <summary>
        /// Field descriptors resolved once from the table metadata, used to build typed conditions
        /// for Find and FindAll and for cache lookups.
        /// </summary>
        public class _
        {
            public static readonly Field ID = FindByName("ID");
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");
            public static readonly Field ADOrderID = FindByName("ADOrderID");
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");
            public static readonly Field ADBroadcastDate = FindByName("ADBroadcastDate");
            public static readonly Field IsPid = FindByName("IsPid");
            public static readonly Field ISPName = FindByName("ISPName");
            public static readonly Field DistributNum = FindByName("DistributNum");

            /// <summary>
            /// Looks up by property name; a name missing from Meta.Table would leave the field
            /// null.
            /// </summary>
            private static Field FindByName(string name)
            {
                return Meta.Table.FindByName(name);
            }
        }

        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                // Only a positive ADCreativeID triggers a lookup; zero or negative IDs always
                // yield null unless a value was set.
                if ((this._ADCreative == null) && (this.ADCreativeID > 0L))
                {
                    // The Dirtys entry marks that the lookup was already tried, so a creative that
                    // was not found (null) is not queried again on every get.
                    if (!base.Dirtys.ContainsKey("ADCreative"))
                    {
                        this._ADCreative = ADCreative.FindByID(this.ADCreativeID);
                        base.Dirtys["ADCreative"] = true;
                    }
                }
                return this._ADCreative;
            }
            set
            {
                // Setting the object does not change ADCreativeID; the two can differ until the
                // caller updates the ID.
                this._ADCreative = value;
            }
        }

        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Same lazy pattern as ADCreative: one lookup per instance when AdvertisersID is
                // positive, remembered through the Dirtys marker.
                if ((this._Advertisers == null) && (this.AdvertisersID > 0L))
                {
                    if (!base.Dirtys.ContainsKey("Advertisers"))
                    {
                        this._Advertisers = Advertisers.FindByID(this.AdvertisersID);
                        base.Dirtys["Advertisers"] = true;
                    }
                }
                return this._Advertisers;
            }
            set
            {
                this._Advertisers = value;
            }
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AudienceNetworkAnalysisISP FindByID(long id)
        {
            // For tables with more than 5000 rows, query the database rather than load the whole
            // table into the entity cache; at 5000 or fewer, the cached list is searched in
            // memory.
            if (Meta.Count > 0x1388L)
            {
                return Find(_.ID, id);
            }
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// Same size switch as FindByID, returning every row for the creative; an unknown ID yields
        /// an empty list.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceNetworkAnalysisISP> FindAllByADCreativeID(long adcreativeid)
        {
            if (Meta.Count > 0x1388L)
            {
                return FindAll(_.ADCreativeID, adcreativeid);
            }
            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AudienceNetworkAnalysisISP> FindAllByAdvertisersID(long advertisersid)
        {
            if (Meta.Count > 0x1388L)
            {
                return FindAll(_.AdvertisersID, advertisersid);
            }
            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }

        private static string SearchWhere(string key)
        {
            // With a null or empty key the expression stays empty, which places no restriction on
            // the search.
            WhereExpression exp = new WhereExpression();
            if (!string.IsNullOrEmpty(key))
            {
                SearchWhereByKeys(exp.Builder, key);
            }
            // The WhereExpression is converted to its SQL text on return.
            return exp;
        }

        /// <summary>
        /// Builds a list of up to ten ISP names such as ['A','B'], ordered by DistributNum
        /// descending; when no rows match, the builder is returned empty rather than as [].
        /// </summary>
        public static StringBuilder GetX(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            StringBuilder sb = new StringBuilder();
            string strWhere = string.Format("select top 10 ISPName from AudienceNetworkAnalysisISP where AdvertisersID={0} ", advertisersID);
            // A creative ID of 0 means all creatives of the advertiser.
            if (aDCreativeID != 0)
            {
                strWhere = strWhere + string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            // Both date bounds are inclusive; the DateTime values are written in the default
            // format of the current culture.
            strWhere = strWhere + string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            List<AudienceNetworkAnalysisISP> list = FindAll(strWhere).ToList<AudienceNetworkAnalysisISP>();
            if (list.Count > 0)
            {
                sb.Append("[");
                foreach (AudienceNetworkAnalysisISP item in list)
                {
                    sb.Append("'");
                    sb.Append(item.ISPName);
                    sb.Append("',");
                }
                // Drops the comma after the last name before closing, so two rows A and B give
                // ['A','B'].
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sb;
        }

        /// <summary>
        /// Returns each top ISP's share of the total as a percentage with one decimal place.
        /// SUM(...) over() is placed in the ID column, so every row carries the total of all
        /// matching rows, not just the top ten. Example: counts 600, 300, 100 give a total of 1000,
        /// and the result is [60,30,10].
        /// </summary>
        public static StringBuilder GetResult(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            StringBuilder sb = new StringBuilder();
            string strWhere = string.Format("select top 10 ISPName,DistributNum,SUM(DistributNum) over()as ID from AudienceNetworkAnalysisISP where AdvertisersID={0} ", advertisersID);
            if (aDCreativeID != 0)
            {
                strWhere = strWhere + string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            strWhere = strWhere + string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            List<AudienceNetworkAnalysisISP> list = FindAll(strWhere).ToList<AudienceNetworkAnalysisISP>();
            sb.Append("[");
            foreach (AudienceNetworkAnalysisISP item in list)
            {
                // The division is done in float, so a zero total gives NaN or infinity rather than
                // throwing; Math.Round then keeps one decimal (e.g. 1/3 becomes 33.3).
                sb.Append(Math.Round((double) ((((float) Convert.ToSingle(item.DistributNum)) / ((float) Convert.ToSingle(item.ID))) * 100f), 1));
                sb.Append(",");
            }
            // With no rows the builder holds only "[", which has no trailing comma, so the result
            // becomes "[]"; otherwise the last comma is removed before closing.
            if (sb.ToString().LastIndexOf(",") == (sb.Length - 1))
            {
                sb.Remove(sb.ToString().LastIndexOf(","), 1);
            }
            sb.Append("]");
            return sb;
        }

        /// <summary>
        /// Wraps the percentage array in one series object, e.g. [{ name:[''],data:[60,30,10]}].
        /// GetResult runs once for the check and once more for the data, so the query executes
        /// twice.
        /// </summary>
        public static StringBuilder GetData(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            StringBuilder sb = new StringBuilder();
            if (GetResult(advertisersID, aDCreativeID, dtBegin, dtEnd).ToString() != string.Empty)
            {
                sb.Append("[");
                sb.Append("{ name:");
                sb.Append("['']");
                sb.Append(",data:");
                sb.Append(GetResult(advertisersID, aDCreativeID, dtBegin, dtEnd));
                sb.Append("},");
                // Removes the comma after the closing brace; it is the last comma in the text, so
                // commas inside the data array stay.
                sb.Remove(sb.ToString().LastIndexOf(","), 1).Append("]");
            }
            return sb;
        }

        /// <summary>
        /// Returns the top ten rows as entities, with the total of all matching counts placed in
        /// ID. A zero advertiser or creative ID widens the filter to all records that pass the
        /// status subqueries, not to every row.
        /// </summary>
        public static List<AudienceNetworkAnalysisISP> GetTop10Data(int advertisersID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            List<AudienceNetworkAnalysisISP> list = new List<AudienceNetworkAnalysisISP>();
            string strWhere = "select top 10 ISPName,DistributNum,";
            if (advertisersID != 0)
            {
                strWhere = strWhere + string.Format("SUM(DistributNum) over()as ID from AudienceNetworkAnalysisISP where 1=1 and AdvertisersID={1}", advertisersID, advertisersID);
            }
            else
            {
                // With no advertiser given, the filter keeps rows whose advertiser has
                // IsEffective=1, DeletionStateCode=0 and Status=2.
                strWhere = strWhere + "SUM(DistributNum) over()as ID from AudienceNetworkAnalysisISP where 1=1 and AdvertisersID in(select ID from Advertisers where IsEffective=1 and DeletionStateCode=0 and Status=2) ";
            }
            if (aDCreativeID != 0)
            {
                strWhere = strWhere + string.Format(" and ADCreativeID={0}", aDCreativeID);
            }
            else
            {
                // With no creative given, the filter keeps rows whose creative has IsEffective=1,
                // DeletionStateCode=0 and AuditStatus=1.
                strWhere = strWhere + " and ADCreativeID in(select ID from ADCreative where IsEffective=1 and DeletionStateCode=0 and AuditStatus=1) ";
            }
            // Both date bounds are inclusive; ordering happens before TOP, so the ten largest
            // daily rows are returned.
            strWhere = strWhere + string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' order by DistributNum desc", dtBegin, dtEnd);
            return FindAll(strWhere).ToList<AudienceNetworkAnalysisISP>();
        }

        /// <summary>
        /// Aggregates across days: counts are summed per ISPID and ISPName over the date range, and
        /// the ten largest sums are returned. A scalar subquery over the same filters puts the
        /// overall total in ID, so the caller's ratios are shares of the whole range.
        /// </summary>
        public static List<AudienceNetworkAnalysisISP> GetTop10Data(int advertisersID, int aDOrderID, int aDCreativeID, DateTime dtBegin, DateTime dtEnd)
        {
            List<AudienceNetworkAnalysisISP> list = new List<AudienceNetworkAnalysisISP>();
            string strWhere = "select top 10 ISPID,ISPName,sum(DistributNum) as DistributNum,";
            // The three-key case must be tested first; checked after the advertiser-and-order
            // case, it would never be reached because that case also matches.
            if ((advertisersID != 0) && ((aDOrderID != 0) && (aDCreativeID != 0)))
            {
                // The subquery repeats every filter of the outer query so that the total in ID
                // matches the rows being grouped.
                strWhere = strWhere + string.Format("(select SUM(DistributNum) from AudienceNetworkAnalysisISP where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} and AdBroadcastDate>='{3}' and AdBroadcastDate<='{4}')as ID ", new object[] { advertisersID, aDOrderID, aDCreativeID, dtBegin, dtEnd });
                strWhere = strWhere + string.Format(" from AudienceNetworkAnalysisISP where AdvertisersID={0} and ADOrderID={1} and ADCreativeID={2} ", advertisersID, aDOrderID, aDCreativeID);
                strWhere = strWhere + string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ISPID,ISPName order by DistributNum desc", dtBegin, dtEnd);
                return FindAll(strWhere).ToList<AudienceNetworkAnalysisISP>();
            }
            // When the creative is 0, all creatives of the order are combined; the grouping and
            // ordering rules stay the same.
            if ((advertisersID != 0) && (aDOrderID != 0))
            {
                strWhere = strWhere + string.Format("(select SUM(DistributNum) from AudienceNetworkAnalysisISP where AdvertisersID={0} and ADOrderID={1} and AdBroadcastDate>='{2}' and AdBroadcastDate<='{3}')as ID ", new object[] { advertisersID, aDOrderID, dtBegin, dtEnd });
                strWhere = strWhere + string.Format(" from AudienceNetworkAnalysisISP where AdvertisersID={0} and ADOrderID={1} ", advertisersID, aDOrderID);
                strWhere = strWhere + string.Format(" and AdBroadcastDate>='{0}' and AdBroadcastDate<='{1}' group by ISPID,ISPName order by DistributNum desc", dtBegin, dtEnd);
                return FindAll(strWhere).ToList<AudienceNetworkAnalysisISP>();
            }
            // Without both an advertiser ID and an order ID no query runs and an empty list is
            // returned.
            list = new List<AudienceNetworkAnalysisISP>();
            return list;
        }

        /// <summary>
        /// Identity primary key; the aggregate report queries also reuse this column to carry the
        /// summed total.
        /// </summary>
        [DataObjectField(true, true, false, 0x13), DisplayName("主键ID自增列"), Description("主键ID(自增列)"), BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 0x13, 0, false)]
        public virtual long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The value is stored and the change is raised only when OnPropertyChanging allows
                // it; the other column properties follow the same pattern.
                if (this.OnPropertyChanging("ID", value))
                {
                    this._ID = value;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        [Description("广告主ID"), DataObjectField(false, false, false, 0x13), BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 0x13, 0, false), DisplayName("广告主ID")]
        public virtual long AdvertisersID
        {
            get
            {
                return this._AdvertisersID;
            }
            set
            {
                if (this.OnPropertyChanging("AdvertisersID", value))
                {
                    this._AdvertisersID = value;
                    this.OnPropertyChanged("AdvertisersID");
                }
            }
        }

        [DisplayName("广告订单ID"), BindColumn(3, "ADOrderID", "广告订单ID", null, "bigint", 0x13, 0, false), DataObjectField(false, false, false, 0x13), Description("广告订单ID")]
        public virtual long ADOrderID
        {
            get
            {
                return this._ADOrderID;
            }
            set
            {
                if (this.OnPropertyChanging("ADOrderID", value))
                {
                    this._ADOrderID = value;
                    this.OnPropertyChanged("ADOrderID");
                }
            }
        }

        [DisplayName("创意ID"), Description("创意ID"), DataObjectField(false, false, false, 0x13), BindColumn(4, "ADCreativeID", "创意ID", null, "bigint", 0x13, 0, false)]
        public virtual long ADCreativeID
        {
            get
            {
                return this._ADCreativeID;
            }
            set
            {
                if (this.OnPropertyChanging("ADCreativeID", value))
                {
                    this._ADCreativeID = value;
                    this.OnPropertyChanged("ADCreativeID");
                }
            }
        }

        [DataObjectField(false, false, false, 3), DisplayName("广告播出日期按天统计"), Description("广告播出日期（按天统计）"), BindColumn(5, "ADBroadcastDate", "广告播出日期（按天统计）", null, "datetime", 3, 0, false)]
        public virtual DateTime ADBroadcastDate
        {
            get
            {
                return this._ADBroadcastDate;
            }
            set
            {
                if (this.OnPropertyChanging("ADBroadcastDate", value))
                {
                    this._ADBroadcastDate = value;
                    this.OnPropertyChanged("ADBroadcastDate");
                }
            }
        }

        /// <summary>
        /// The IsPid property is mapped to the ISPID column, which the grouped query in
        /// GetTop10Data selects.
        /// </summary>
        [BindColumn(6, "ISPID", "运营商ID", null, "bigint", 0x13, 0, false), DataObjectField(false, false, true, 0x13), DisplayName("运营商ID"), Description("运营商ID")]
        public virtual long IsPid
        {
            get
            {
                return this._IsPid;
            }
            set
            {
                if (this.OnPropertyChanging("IsPid", value))
                {
                    this._IsPid = value;
                    this.OnPropertyChanged("IsPid");
                }
            }
        }

        /// <summary>
        /// Nullable nvarchar(100) column; GetX writes this value into its output without escaping.
        /// </summary>
        [DisplayName("运营商名称"), DataObjectField(false, false, true, 100), Description("运营商名称"), BindColumn(7, "ISPName", "运营商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual string ISPName
        {
            get
            {
                return this._ISPName;
            }
            set
            {
                if (this.OnPropertyChanging("ISPName", value))
                {
                    this._ISPName = value;
                    this.OnPropertyChanged("ISPName");
                }
            }
        }

        [Description("分布数量"), DataObjectField(false, false, true, 0x13), DisplayName("分布数量"), BindColumn(8, "DistributNum", "分布数量", null, "bigint", 0x13, 0, false)]
        public virtual long DistributNum
        {
            get
            {
                return this._DistributNum;
            }
            set
            {
                if (this.OnPropertyChanging("DistributNum", value))
                {
                    this._DistributNum = value;
                    this.OnPropertyChanged("DistributNum");
                }
            }
        }

        /// <summary>
        /// Name-based access used by the entity framework; names are matched by exact case to the
        /// property names, and any other name is passed to the base indexer.
        /// </summary>
        public override object this[string name]
        {
            get
            {
                switch (name)
                {
                    case "ID":
                        return this._ID;

                    case "AdvertisersID":
                        return this._AdvertisersID;

                    case "ADOrderID":
                        return this._ADOrderID;

                    case "ADCreativeID":
                        return this._ADCreativeID;

                    case "ADBroadcastDate":
                        return this._ADBroadcastDate;

                    case "IsPid":
                        return this._IsPid;

                    case "ISPName":
                        return this._ISPName;

                    case "DistributNum":
                        return this._DistributNum;
                }
                return base[name];
            }
            set
            {
                // Writes go straight to the backing fields and bypass OnPropertyChanging and
                // OnPropertyChanged, so no change tracking happens here.
                switch (name)
                {
                    case "ID":
                        // Convert.ToInt64 accepts numeric and numeric-string values; a null value
                        // becomes 0, and text that is not a number throws.
                        this._ID = Convert.ToInt64(value);
                        return;

                    case "AdvertisersID":
                        this._AdvertisersID = Convert.ToInt64(value);
                        return;

                    case "ADOrderID":
                        this._ADOrderID = Convert.ToInt64(value);
                        return;

                    case "ADCreativeID":
                        this._ADCreativeID = Convert.ToInt64(value);
                        return;

                    case "ADBroadcastDate":
                        this._ADBroadcastDate = Convert.ToDateTime(value);
                        return;

                    case "IsPid":
                        this._IsPid = Convert.ToInt64(value);
                        return;

                    case "ISPName":
                        this._ISPName = Convert.ToString(value);
                        return;

                    case "DistributNum":
                        this._DistributNum = Convert.ToInt64(value);
                        return;
                }
                // Names that are not mapped columns, such as extra columns from a query, are
                // stored by the base entity.
                base[name] = value;
            }
        }
    }
}
