/*
 * Maps one row of the AdvertisersDetailInfo table on the MASPBiz SQL Server connection to an XCode
 * entity that holds a link to an advertiser and three decimal balances. Each mapped property
 * setter goes through OnPropertyChanging and OnPropertyChanged, while the string indexer reads and
 * writes the backing fields directly and passes any other name to the base entity. The nested _
 * class exposes Field metadata that the static finders use to build conditions. The finders read
 * the in-memory entity cache when the table has at most 5000 rows and query the database above
 * that. The Advertisers property loads the parent row on demand through AdvertisersID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;

using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告主详细信息</summary>
    [Serializable]
    [DataObject]
    [Description("广告主详细信息")]
    [BindIndex("PK_ADVERTISERSDETAILINFO", true, "ID")]
    [BindIndex("IX_AdvertisersDetailInfo_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("AdvertisersDetailInfo", Description = "广告主详细信息", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AdvertisersDetailInfo : BaseDalnoriaEntity<AdvertisersDetailInfo>, IAdvertisersDetailInfo
    {
        /// <summary>广告主</summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        
        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get 
            { 
                // The lookup runs once per instance: the "Advertisers" key in Dirtys is set even
                // when FindByID finds nothing. A missing parent therefore stays null on later
                // reads and is not queried again. An AdvertisersID of 0 or less skips the lookup
                // entirely.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers; 
            }
            // Assigning here only replaces the cached object. It does not change AdvertisersID or
            // the Dirtys marker.
            set { _Advertisers = value; }
        }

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
            // When OnPropertyChanging returns false, the field keeps its old value and no change
            // notification is raised.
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

        /// <summary>
        /// Column is decimal(18,2) with a default of 0. Nothing in this class recomputes it when
        /// AvailableBalance or FreezeBalance change.
        /// </summary>
        private Decimal _AccountBalance;
        /// <summary>账户余额（可用余额+冻结余额）</summary>
        [DisplayName("账户余额可用余额+冻结余额")]
        [Description("账户余额（可用余额+冻结余额）")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(3, "AccountBalance", "账户余额（可用余额+冻结余额）", "0", "decimal", 18, 2, false)]
        public virtual Decimal AccountBalance
        {
            get { return _AccountBalance; }
            set { if (OnPropertyChanging("AccountBalance", value)) { _AccountBalance = value; OnPropertyChanged("AccountBalance"); } }
        }

        private Decimal _AvailableBalance;
        /// <summary>可用余额</summary>
        [DisplayName("可用余额")]
        [Description("可用余额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(4, "AvailableBalance", "可用余额", "0", "decimal", 18, 2, false)]
        public virtual Decimal AvailableBalance
        {
            get { return _AvailableBalance; }
            set { if (OnPropertyChanging("AvailableBalance", value)) { _AvailableBalance = value; OnPropertyChanged("AvailableBalance"); } }
        }

        private Decimal _FreezeBalance;
        /// <summary>冻结金额</summary>
        [DisplayName("冻结金额")]
        [Description("冻结金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(5, "FreezeBalance", "冻结金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal FreezeBalance
        {
            get { return _FreezeBalance; }
            set { if (OnPropertyChanging("FreezeBalance", value)) { _FreezeBalance = value; OnPropertyChanged("FreezeBalance"); } }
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
                switch (name)
                {
                    // Returns the boxed field value. Names outside these five cases fall through
                    // to the base entity's indexer.
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "AccountBalance": return _AccountBalance;
                    case "AvailableBalance": return _AvailableBalance;
                    case "FreezeBalance": return _FreezeBalance;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Writes the field directly, bypassing OnPropertyChanging and
                    // OnPropertyChanged. Convert.ToInt64 turns a null value into 0 and throws
                    // FormatException on a non-numeric string.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    // Convert.ToDecimal follows the same rules: null becomes 0m, and text that
                    // does not parse throws.
                    case "AccountBalance": _AccountBalance = Convert.ToDecimal(value); break;
                    case "AvailableBalance": _AvailableBalance = Convert.ToDecimal(value); break;
                    case "FreezeBalance": _FreezeBalance = Convert.ToDecimal(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告主详细信息字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            ///<summary>账户余额（可用余额+冻结余额）</summary>
            public static readonly Field AccountBalance = FindByName("AccountBalance");

            ///<summary>可用余额</summary>
            public static readonly Field AvailableBalance = FindByName("AvailableBalance");

            ///<summary>冻结金额</summary>
            public static readonly Field FreezeBalance = FindByName("FreezeBalance");

            /// <summary>
            /// Each Field above is resolved from Meta.Table when this class is first used. A name
            /// absent from the table metadata leaves that Field null.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AdvertisersDetailInfo FindByID(Int64 id)
        {
            // 实体缓存
            if (Meta.Count > 5000) return Find(_.ID, id);
            // Reached only when Meta.Count is 5000 or fewer. For example, with 6000 rows the
            // lookup goes to the database instead, and with 300 rows it scans the cached entity
            // list.
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AdvertisersDetailInfo FindAllByAdvertisersID(Int64 advertisersid)
        {
            // 实体缓存
            if (Meta.Count > 5000) return Find(_.AdvertisersID, advertisersid);
            // Despite the plural name, this returns a single entity, the first one matching
            // AdvertisersID, or null. It uses the same 5000-row threshold as FindByID.
            return Meta.Cache.Entities.Find(_.AdvertisersID, advertisersid);
        }

       /// <summary>
        /// 根据广告主ID从数据库查询账户信息，不存在时返回null
        /// </summary>
        /// <param name="AdvertisersID"></param>
        /// <returns></returns>
        public static AdvertisersDetailInfo GetAccountcAll(Int64 AdvertisersID)
        {
            // Unlike FindAllByAdvertisersID, this always queries the database regardless of table
            // size, so it sees rows not yet present in the entity cache.
            AdvertisersDetailInfo advertisersDetailInfo = Find(_.AdvertisersID, AdvertisersID);
            return advertisersDetailInfo;
        }

        public static AdvertisersDetailInfo GetData()
        {
            AdvertisersDetailInfo advertisersDetailInfo = new AdvertisersDetailInfo();
            // Each sum is wrapped in ISNULL(...,0), so an empty table yields a row of zeros rather
            // than NULLs. Because the query aggregates without GROUP BY, it returns exactly one
            // row.
            string trackSummary = "select ISNULL(SUM(CreativeTotal),0) CreativeTotal,";
            trackSummary += "ISNULL(SUM(PassAuditCreativeNum),0) PassAuditCreativeNum,";
            trackSummary += "ISNULL(SUM(WaitAuditCreativeNum),0) WaitAuditCreativeNum,";
            trackSummary += "ISNULL(SUM(NotAuditCreativeNum),0) NotAuditCreativeNum,";
            trackSummary += "ISNULL(SUM(StopCreativeNum),0) StopCreativeNum,";
            trackSummary += "ISNULL(SUM(DeleteCreativeNum),0) DeleteCreativeNum ";
            trackSummary += " from AdvertisersDetailInfo ";
            // The raw SQL is passed to FindAll, and the single aggregate row becomes the returned
            // entity. Its summed columns are not among the five mapped ones, so they are reached
            // through the indexer's base branch.
            advertisersDetailInfo = AdvertisersDetailInfo.FindAll(trackSummary).ToList()[0];
            return advertisersDetailInfo;
        }

        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            // SearchWhereByKeys系列方法用于构建关键字查询，后面的参数指定要搜索的字段
            WhereExpression exp = new WhereExpression();
            // An empty or null key adds no condition, so the returned expression matches every
            // row.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion
    }
}
