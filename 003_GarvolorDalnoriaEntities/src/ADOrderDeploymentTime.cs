/*
 * Maps one row of the ADOrderDeploymentTime table onto an XCode entity. Each row ties an
 * advertiser and an ad order goal to a delivery time window held as four-character start and end
 * strings. Column setters raise change notifications that can veto a write, while the string
 * indexer reads and writes the backing fields by column name without them. The ADOrderGoals and
 * Advertisers properties load their related rows once by foreign key. The static finders use the
 * Field handles in the nested class _ and pick a database query or the entity cache by table row
 * count.
 */
using System;
using System.Data;
using System.Web;
using System.Xml.Serialization;
using System.ComponentModel;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Dalnoria.ASS.Common;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告订单—广告目标—投放时间段关系表</summary>
    [Serializable]
    [DataObject]
    [Description("广告订单—广告目标—投放时间段关系表")]
    [BindIndex("PK_ADORDERDEPLOYMENTTIME", true, "ID")]
    [BindIndex("IX_ADOrderDeploymentTime_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("IX_ADOrderDeploymentTime_ADOrderGoalsID", false, "ADOrderGoalsID")]
    [BindRelation("ADOrderGoalsID", false, "ADOrderGoals", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADOrderDeploymentTime", Description = "广告订单—广告目标—投放时间段关系表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADOrderDeploymentTime : BaseDalnoriaEntity<ADOrderDeploymentTime>, IADOrderDeploymentTime
    {
        #region 属性
        /// <summary>
        /// Cached goal row, excluded from binary and XML serialization, so a deserialized copy
        /// holds null here.
        /// </summary>
        [NonSerialized]
        private ADOrderGoals _ADOrderGoals;
        [XmlIgnore]
        public ADOrderGoals ADOrderGoals
        {
            get
            {
                // Queries only when nothing is cached, ADOrderGoalsID is positive and no Dirtys
                // entry exists. Setting the entry even when FindByID finds nothing means a missing
                // goal is looked up once, not on every read.
                if (_ADOrderGoals == null && ADOrderGoalsID > 0 && !Dirtys.ContainsKey("ADOrderGoals")) { _ADOrderGoals = ADOrderGoals.FindByID(ADOrderGoalsID); Dirtys["ADOrderGoals"] = true; }
                return _ADOrderGoals;
            }
            // Replaces only the cached object, leaving ADOrderGoalsID as it was.
            set { _ADOrderGoals = value; }
        }

        [NonSerialized]
        private Advertisers _Advertisers;
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // Same once-only loading for the advertiser, tracked under its own Dirtys entry,
                // so loading one relation does not block the other.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers")) { _Advertisers = Advertisers.FindByID(AdvertisersID); Dirtys["Advertisers"] = true; }
                return _Advertisers;
            }
            // Setting the object leaves AdvertisersID untouched.
            set { _Advertisers = value; }
        }

        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // When OnPropertyChanging returns false, the old value stays and OnPropertyChanged is
            // skipped. Every column setter here works this way.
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

        private Int64 _OrderID;
        /// <summary>订单ID</summary>
        [DisplayName("订单ID")]
        [Description("订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "OrderID", "订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OrderID
        {
            get { return _OrderID; }
            set { if (OnPropertyChanging("OrderID", value)) { _OrderID = value; OnPropertyChanged("OrderID"); } }
        }

        /// <summary>
        /// Shared by the ADOrderGoals loader and FindAllByADOrderGoalsID. Changing it leaves any
        /// goal already in _ADOrderGoals in place.
        /// </summary>
        private Int64 _ADOrderGoalsID;
        /// <summary>订单目标ID</summary>
        [DisplayName("订单目标ID")]
        [Description("订单目标ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADOrderGoalsID", "订单目标ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderGoalsID
        {
            get { return _ADOrderGoalsID; }
            set { if (OnPropertyChanging("ADOrderGoalsID", value)) { _ADOrderGoalsID = value; OnPropertyChanged("ADOrderGoalsID"); } }
        }

        /// <summary>
        /// A non-null bigint with no index or relation declared in this class.
        /// </summary>
        private Int64 _OriginalADDeploymentTimeID;
        /// <summary>原广告目标投放时间段ID</summary>
        [DisplayName("原广告目标投放时间段ID")]
        [Description("原广告目标投放时间段ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "OriginalADDeploymentTimeID", "原广告目标投放时间段ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OriginalADDeploymentTimeID
        {
            get { return _OriginalADDeploymentTimeID; }
            set { if (OnPropertyChanging("OriginalADDeploymentTimeID", value)) { _OriginalADDeploymentTimeID = value; OnPropertyChanged("OriginalADDeploymentTimeID"); } }
        }

        /// <summary>
        /// Because the form is fixed at four digits with a leading zero, two values compare in time
        /// order as plain strings: "0900" sorts before "1730". A five-character value such as
        /// "09:00" exceeds the nvarchar(4) column.
        /// </summary>
        private String _PutInStartTime;
        /// <summary>投放开始时间（如：9:00 储存为 0900）</summary>
        [DisplayName("投放开始时间如：9:00储存为0900")]
        [Description("投放开始时间（如：9:00 储存为 0900）")]
        [DataObjectField(false, false, false, 4)]
        [BindColumn(6, "PutInStartTime", "投放开始时间（如：9:00 储存为 0900）", null, "nvarchar(4)", 0, 0, true)]
        public virtual String PutInStartTime
        {
            get { return _PutInStartTime; }
            set { if (OnPropertyChanging("PutInStartTime", value)) { _PutInStartTime = value; OnPropertyChanged("PutInStartTime"); } }
        }

        /// <summary>
        /// Uses the same four-digit form as PutInStartTime, so the two can be compared directly as
        /// strings.
        /// </summary>
        private String _PutInEndTime;
        /// <summary>投放结束时间（如：9:00 储存为 0900）</summary>
        [DisplayName("投放结束时间如：9:00储存为0900")]
        [Description("投放结束时间（如：9:00 储存为 0900）")]
        [DataObjectField(false, false, false, 4)]
        [BindColumn(7, "PutInEndTime", "投放结束时间（如：9:00 储存为 0900）", null, "nvarchar(4)", 0, 0, true)]
        public virtual String PutInEndTime
        {
            get { return _PutInEndTime; }
            set { if (OnPropertyChanging("PutInEndTime", value)) { _PutInEndTime = value; OnPropertyChanged("PutInEndTime"); } }
        }
        #endregion

        #region 查找
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADOrderDeploymentTime FindByID(Int64 id)
        {
            // Above 5000 table rows, the lookup runs as a database query; at 5000 or fewer, it
            // searches the entity cache. For example, 3200 rows use the cache, and 7000 rows use a
            // query.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据订单目标ID查找</summary>
        /// <param name="adordergoalsid">订单目标ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderDeploymentTime> FindAllByADOrderGoalsID(Int64 adordergoalsid)
        {
            // Uses the same threshold. The goal column has a non-unique index, so one goal can own
            // several time windows, and all of them are returned.
            if (Meta.Count > 5000)
                return FindAll(_.ADOrderGoalsID, adordergoalsid);
            else
                return Meta.Cache.Entities.FindAll(_.ADOrderGoalsID, adordergoalsid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderDeploymentTime> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Follows the same cache-or-query choice on the indexed advertiser column.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid);
            else
                return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Each listed name returns its field directly; other names go to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID" : return _ID;
                    case "AdvertisersID" : return _AdvertisersID;
                    case "OrderID" : return _OrderID;
                    case "ADOrderGoalsID" : return _ADOrderGoalsID;
                    case "OriginalADDeploymentTimeID" : return _OriginalADDeploymentTimeID;
                    case "PutInStartTime" : return _PutInStartTime;
                    case "PutInEndTime" : return _PutInEndTime;
                    default: return base[name];
                }
            }
            // Writes bypass the notifying setters, so no veto applies and no change is reported.
            // Integer columns go through Convert.ToInt64, where null becomes 0 and non-numeric
            // text throws FormatException.
            set
            {
                switch (name)
                {
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID" : _AdvertisersID = Convert.ToInt64(value); break;
                    case "OrderID" : _OrderID = Convert.ToInt64(value); break;
                    case "ADOrderGoalsID" : _ADOrderGoalsID = Convert.ToInt64(value); break;
                    case "OriginalADDeploymentTimeID" : _OriginalADDeploymentTimeID = Convert.ToInt64(value); break;
                    // Convert.ToString stores whatever text it gets, so a value longer than four
                    // characters is accepted here even though the column holds only four.
                    case "PutInStartTime" : _PutInStartTime = Convert.ToString(value); break;
                    case "PutInEndTime" : _PutInEndTime = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告订单—广告目标—投放时间段关系表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>订单ID</summary>
            public static readonly Field OrderID = FindByName("OrderID");

            /// <summary>订单目标ID</summary>
            public static readonly Field ADOrderGoalsID = FindByName("ADOrderGoalsID");

            /// <summary>原广告目标投放时间段ID</summary>
            public static readonly Field OriginalADDeploymentTimeID = FindByName("OriginalADDeploymentTimeID");

            /// <summary>投放开始时间（如：9:00 储存为 0900）</summary>
            public static readonly Field PutInStartTime = FindByName("PutInStartTime");

            /// <summary>投放结束时间（如：9:00 储存为 0900）</summary>
            public static readonly Field PutInEndTime = FindByName("PutInEndTime");

            /// <summary>
            /// Looks up a column by name in the table metadata. The Field objects above are
            /// resolved once, on first use of class _, and fed to Find, FindAll and the cache
            /// searches.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
