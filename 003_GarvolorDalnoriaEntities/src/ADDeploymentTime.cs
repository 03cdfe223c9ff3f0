/*
 * Maps one row of the ADDeploymentTime table to an XCode entity that links an advertiser ID and an
 * ad-target ID to a delivery time window. The window's start and end are stored as four-character
 * strings. Typed properties write through the OnPropertyChanging/OnPropertyChanged pair, while the
 * string indexer reads and writes the same backing fields directly. The static finders look up
 * rows by ID or advertiser ID, using either the database or the in-memory entity cache depending
 * on the table's row count. The Advertisers property loads the related advertiser lazily from
 * AdvertisersID.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.ComponentModel;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告目标—投放时间段关系表</summary>
    [Serializable]
    [DataObject]
    [Description( "广告目标—投放时间段关系表" )]
    [BindIndex("PK_ADDEPLOYMENTTIME", true, "ID")]
    [BindIndex("IX_ADDeploymentTime_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADDeploymentTime", Description = "广告目标—投放时间段关系表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public partial class ADDeploymentTime : BaseDalnoriaEntity<ADDeploymentTime>, IADDeploymentTime
    {
        #region 对象操作

        /// <summary>
        /// Cached related advertiser; it is marked NonSerialized, so a deserialized copy reloads it
        /// on first access.
        /// </summary>
        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                // The lookup runs at most once per instance: after the first attempt the
                // "Advertisers" key is in Dirtys, so a lookup that returned null is not retried.
                // An ID of 0 or less skips the lookup entirely.
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Garvolor.Dalnoria.Entities.Advertisers.FindByID(AdvertisersID);
                    // Setting this flag is what stops the next get from querying again, even when
                    // FindByID found nothing.
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // Assigning here does not change AdvertisersID or the Dirtys flag, so the two can
            // disagree until AdvertisersID is set separately.
            set { _Advertisers = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADDeploymentTime FindByID(Int64 id)
        {
            // With more than 5000 rows the query goes to the database; at 5000 or fewer it
            // searches the cached entity list instead.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADDeploymentTime> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same 5000-row threshold as FindByID; either branch returns a list, which is
            // empty when nothing matches.
            if (Meta.Count > 5000) return FindAll(_.AdvertisersID, advertisersid);

            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }

        #endregion

        #region 扩展操作
        /// <summary>根据关键字构造查询条件</summary>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();
            // A null or empty key adds no conditions, so the returned text carries no filter.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The WhereExpression is turned into its String form to match the return type.
            return exp;
        }
        #endregion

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
            // If OnPropertyChanging returns false, the value is discarded and no change
            // notification is raised; the other setters below follow the same pattern.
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

        private Int64 _ADTargetID;
        /// <summary>广告目标ID</summary>
        [DisplayName("广告目标ID")]
        [Description("广告目标ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADTargetID", "广告目标ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADTargetID
        {
            get { return _ADTargetID; }
            set { if (OnPropertyChanging("ADTargetID", value)) { _ADTargetID = value; OnPropertyChanged("ADTargetID"); } }
        }

        /// <summary>
        /// Four characters in hours then minutes, without a separator; the column is declared
        /// nullable.
        /// </summary>
        private String _PutInStartTime;
        /// <summary>投放开始时间（如：9:00 储存为 0900）</summary>
        [DisplayName("投放开始时间如：9:00储存为0900")]
        [Description("投放开始时间（如：9:00 储存为 0900）")]
        [DataObjectField(false, false, false, 4)]
        [BindColumn(4, "PutInStartTime", "投放开始时间（如：9:00 储存为 0900）", null, "nvarchar(4)", 0, 0, true)]
        public virtual String PutInStartTime
        {
            get { return _PutInStartTime; }
            set { if (OnPropertyChanging("PutInStartTime", value)) { _PutInStartTime = value; OnPropertyChanged("PutInStartTime"); } }
        }

        private String _PutInEndTime;
        /// <summary>投放结束时间（如：9:00 储存为 0900）</summary>
        [DisplayName("投放结束时间如：9:00储存为0900")]
        [Description("投放结束时间（如：9:00 储存为 0900）")]
        [DataObjectField(false, false, false, 4)]
        [BindColumn(5, "PutInEndTime", "投放结束时间（如：9:00 储存为 0900）", null, "nvarchar(4)", 0, 0, true)]
        public virtual String PutInEndTime
        {
            get { return _PutInEndTime; }
            set { if (OnPropertyChanging("PutInEndTime", value)) { _PutInEndTime = value; OnPropertyChanged("PutInEndTime"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Unknown names fall through to the base indexer, so only these five columns are
                // served from local fields.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADTargetID": return _ADTargetID;
                    case "PutInStartTime": return _PutInStartTime;
                    case "PutInEndTime": return _PutInEndTime;
                    default: return base[name];
                }
            }
            // Unlike the property setters, this writes the fields directly, with no
            // OnPropertyChanging check and no OnPropertyChanged notification.
            set
            {
                switch (name)
                {
                    // Convert.ToInt64 turns null into 0 and throws on a non-numeric string. For
                    // example, "12" stores 12, while "abc" raises FormatException.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADTargetID": _ADTargetID = Convert.ToInt64(value); break;
                    // Convert.ToString on a null object yields an empty string rather than null.
                    case "PutInStartTime": _PutInStartTime = Convert.ToString(value); break;
                    case "PutInEndTime": _PutInEndTime = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告目标—投放时间段关系表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>广告目标ID</summary>
            public static readonly Field ADTargetID = FindByName("ADTargetID");

            /// <summary>投放开始时间（如：9:00 储存为 0900）</summary>
            public static readonly Field PutInStartTime = FindByName("PutInStartTime");

            /// <summary>投放结束时间（如：9:00 储存为 0900）</summary>
            public static readonly Field PutInEndTime = FindByName("PutInEndTime");

            /// <summary>
            /// Runs once, during the static initialization of this nested class, and resolves each
            /// field from the entity's table metadata by column name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
