/*
 * Maps one row of the ADPlatformProviderDetail table to an XCode entity: a provider ID, that
 * provider's cumulative revenue, and counts of its SDKs by state (total, waiting upload, waiting
 * audit, passed, not audited, stopped, deleted). Column properties pass changes through
 * OnPropertyChanging and OnPropertyChanged, while the string indexer reads and writes the backing
 * fields directly. FindByID and FindAllByADPlatformProviderID query the database when Meta.Count
 * is above 5000 and search the in-memory entity cache otherwise. The linked ADPlatformProvider is
 * loaded lazily, at most once per instance, and the nested class _ supplies the Field objects that
 * the finders filter on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Linq;
using XCode;
using XCode.DataAccessLayer;
using XCode.Configuration;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告平台商详细信息
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("广告平台商详细信息")]
    [BindIndex("PK_ADPLATFORMPROVIDERDETAIL", true, "ID")]
    [BindIndex("IX_ADPlatformProviderDetail_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ADPlatformProviderDetail", Description = "广告平台商详细信息", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPlatformProviderDetail : BaseDalnoriaEntity<ADPlatformProviderDetail>, IADPlatformProviderDetail
    {
        #region 属性

        /// <summary>
        /// Cached provider object; NonSerialized keeps it out of serialized copies of the detail
        /// entity.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>
        /// 广告平台商
        /// </summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            // Loads the provider on first read. Afterwards the Dirtys key stops further lookups,
            // even when the first lookup found no provider.
            get
            {
                // A provider ID of 0 or less returns null without a query.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0
                        && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    // The lookup goes through ADPlatformProvider.FindByID, so whether it hits the
                    // database or a cache depends on that class.
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    // Records that the lookup was tried; without this line a missing provider
                    // would be queried again on every read.
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Sets only the cached reference; ADPlatformProviderID and the Dirtys flag stay as
            // they were.
            set
            {
                _ADPlatformProvider = value;
            }
        }


        /// <summary>
        /// Identity key generated by the database for each new row.
        /// </summary>
        private Int64 _ID;

        /// <summary>
        /// 主键ID(自增列)
        /// </summary>
         [DataObjectField(true, true, false, 19)]
        [Description("主键ID(自增列)")]
        [DisplayName("主键ID自增列")]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The field changes and the change event is raised only when OnPropertyChanging
            // returns true. Each column setter in this class works the same way.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }


        /// <summary>
        /// Foreign key to ADPlatformProvider.ID that the lazy ADPlatformProvider property resolves.
        /// </summary>
        private Int64 _ADPlatformProviderID;

        /// <summary>
        /// 广告平台商ID
        /// </summary>
         [DataObjectField(false, false, false, 19)]
        [Description("广告平台商ID")]
        [DisplayName("广告平台商ID")]
        [BindColumn(2, "ADPlatformProviderID", "广告平台商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID
        {
            get { return _ADPlatformProviderID; }
            // Changing the ID does not clear a provider that was already loaded, so the two can
            // disagree until the object is set again.
            set { if (OnPropertyChanging("ADPlatformProviderID", value)) { _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID"); } }
        }


        /// <summary>
        /// Stored as decimal with two decimal places and a column default of 0.
        /// </summary>
        private Decimal _CumulativeRevenue;

        /// <summary>
        /// 累计收入
        /// </summary>
         [DataObjectField(false, false, false, 18)]
        [Description("累计收入")]
        [DisplayName("累计收入")]
        [BindColumn(3, "CumulativeRevenue", "累计收入", "0", "decimal", 18, 2, false)]
        public virtual Decimal CumulativeRevenue
        {
            get { return _CumulativeRevenue; }
            set { if (OnPropertyChanging("CumulativeRevenue", value)) { _CumulativeRevenue = value; OnPropertyChanged("CumulativeRevenue"); } }
        }


        /// <summary>
        /// Total SDK count, stored as int with a column default of 0. The code does not compute it
        /// from the state counts below and keeps no link between them.
        /// </summary>
        private Int32 _SDKNum;

        /// <summary>
        /// SDK总数
        /// </summary>
         [DataObjectField(false, false, false, 10)]
        [Description("SDK总数")]
        [DisplayName("SDK总数")]
        [BindColumn(4, "SDKNum", "SDK总数", "0", "int", 10, 0, false)]
        public virtual Int32 SDKNum
        {
            get { return _SDKNum; }
            set { if (OnPropertyChanging("SDKNum", value)) { _SDKNum = value; OnPropertyChanged("SDKNum"); } }
        }


        /// <summary>
        /// Count of SDKs waiting for upload, with a column default of 0.
        /// </summary>
        private Int32 _SDKUploadNum;

        /// <summary>
        /// 待上传SDK数
        /// </summary>
         [DataObjectField(false, false, false, 10)]
        [Description("待上传SDK数")]
        [DisplayName("待上传SDK数")]
        [BindColumn(5, "SDKUploadNum", "待上传SDK数", "0", "int", 10, 0, false)]
        public virtual Int32 SDKUploadNum
        {
            get { return _SDKUploadNum; }
            set { if (OnPropertyChanging("SDKUploadNum", value)) { _SDKUploadNum = value; OnPropertyChanged("SDKUploadNum"); } }
        }


        /// <summary>
        /// Count of SDKs waiting for audit, with a column default of 0.
        /// </summary>
        private Int32 _SDKAuditedNum;

        /// <summary>
        /// 待审核的SDK数
        /// </summary>
         [DataObjectField(false, false, false, 10)]
        [Description("待审核的SDK数")]
        [DisplayName("待审核的SDK数")]
        [BindColumn(6, "SDKAuditedNum", "待审核的SDK数", "0", "int", 10, 0, false)]
        public virtual Int32 SDKAuditedNum
        {
            get { return _SDKAuditedNum; }
            set { if (OnPropertyChanging("SDKAuditedNum", value)) { _SDKAuditedNum = value; OnPropertyChanged("SDKAuditedNum"); } }
        }


        /// <summary>
        /// Count of SDKs that passed audit, with a column default of 0.
        /// </summary>
        private Int32 _SDKAuditPassNum;

        /// <summary>
        /// 审核通过SDK数
        /// </summary>
         [DataObjectField(false, false, false, 10)]
        [Description("审核通过SDK数")]
        [DisplayName("审核通过SDK数")]
        [BindColumn(7, "SDKAuditPassNum", "审核通过SDK数", "0", "int", 10, 0, false)]
        public virtual Int32 SDKAuditPassNum
        {
            get { return _SDKAuditPassNum; }
            set { if (OnPropertyChanging("SDKAuditPassNum", value)) { _SDKAuditPassNum = value; OnPropertyChanged("SDKAuditPassNum"); } }
        }


        /// <summary>
        /// Count of SDKs not yet audited, with a column default of 0.
        /// </summary>
        private Int32 _SDKNoAuditNum;

        /// <summary>
        /// 未审核的SDK数
        /// </summary>
         [DataObjectField(false, false, false, 10)]
        [Description("未审核的SDK数")]
        [DisplayName("未审核的SDK数")]
        [BindColumn(8, "SDKNoAuditNum", "未审核的SDK数", "0", "int", 10, 0, false)]
        public virtual Int32 SDKNoAuditNum
        {
            get { return _SDKNoAuditNum; }
            set { if (OnPropertyChanging("SDKNoAuditNum", value)) { _SDKNoAuditNum = value; OnPropertyChanged("SDKNoAuditNum"); } }
        }


        /// <summary>
        /// Count of stopped SDKs, with a column default of 0.
        /// </summary>
        private Int32 _SDKStopNum;

        /// <summary>
        /// SDK停止数
        /// </summary>
         [DataObjectField(false, false, false, 10)]
        [Description("已停止的SDK数")]
        [DisplayName("已停止的SDK数")]
        [BindColumn(9, "SDKStopNum", "已停止的SDK数", "0", "int", 10, 0, false)]
        public virtual Int32 SDKStopNum
        {
            get { return _SDKStopNum; }
            set { if (OnPropertyChanging("SDKStopNum", value)) { _SDKStopNum = value; OnPropertyChanged("SDKStopNum"); } }
        }


        /// <summary>
        /// Count of deleted SDKs, with a column default of 0.
        /// </summary>
        private Int32 _SDKDeleteNum;

        /// <summary>
        /// 已删除的SDK数
        /// </summary>
         [DataObjectField(false, false, false, 10)]
        [Description("已删除的SDK数")]
        [DisplayName("已删除的SDK数")]
        [BindColumn(10, "SDKDeleteNum", "已删除的SDK数", "0", "int", 10, 0, false)]
        public virtual Int32 SDKDeleteNum
        {
            get { return _SDKDeleteNum; }
            set { if (OnPropertyChanging("SDKDeleteNum", value)) { _SDKDeleteNum = value; OnPropertyChanged("SDKDeleteNum"); } }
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
            get
            {
                // The switch matches the exact, case-sensitive column name and avoids reflection;
                // other names go to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "CumulativeRevenue": return _CumulativeRevenue;
                    case "SDKNum": return _SDKNum;
                    case "SDKUploadNum": return _SDKUploadNum;
                    case "SDKAuditedNum": return _SDKAuditedNum;
                    case "SDKAuditPassNum": return _SDKAuditPassNum;
                    case "SDKNoAuditNum": return _SDKNoAuditNum;
                    case "SDKStopNum": return _SDKStopNum;
                    case "SDKDeleteNum": return _SDKDeleteNum;
                    default: return base[name];
                }
            }
            // Stores converted values straight into the fields, so no change events are raised.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "CumulativeRevenue": _CumulativeRevenue = Convert.ToDecimal(value); break;
                    // Convert.ToInt32 throws OverflowException on values outside the Int32 range
                    // and turns null into 0.
                    case "SDKNum": _SDKNum = Convert.ToInt32(value); break;
                    case "SDKUploadNum": _SDKUploadNum = Convert.ToInt32(value); break;
                    case "SDKAuditedNum": _SDKAuditedNum = Convert.ToInt32(value); break;
                    case "SDKAuditPassNum": _SDKAuditPassNum = Convert.ToInt32(value); break;
                    case "SDKNoAuditNum": _SDKNoAuditNum = Convert.ToInt32(value); break;
                    case "SDKStopNum": _SDKStopNum = Convert.ToInt32(value); break;
                    case "SDKDeleteNum": _SDKDeleteNum = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 基础操作
        /// <summary>
        /// 根据ID查询单个实体,用于数据库数据超过5000
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPlatformProviderDetail FindByID(Int64 id)
        {
            // Above 5000 entities the lookup goes to the database; at 5000 or fewer it searches
            // the cached entity list.
            if (Meta.Count > 5000)
                return Find(ADPlatformProviderDetail._.ID, id);
            return Meta.Cache.Entities.Find(ADPlatformProviderDetail._.ID, id);
        }

        /// <summary>
        /// 根据广告平台商ID查询实体列表,用于数据库数据超过5000
        /// </summary>
        /// <param name="adplatformproviderid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPlatformProviderDetail> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            if (Meta.Count > 5000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            // The cache path filters the cached list by provider ID and can return several detail
            // rows for one provider.
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }

        /// <summary>
        /// 按关键字构造查询条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Builds a keyword condition. An empty or null key adds nothing to the expression.
            WhereExpression exp = new WhereExpression();
            // SearchWhereByKeys fills the expression builder from the key text.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp.ToString();
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 字段名
        /// </summary>
        public class _
        {
            #region 取得字段

            /// <summary>
            /// Looks up each column Field by name in the table metadata, once, when the class _ is
            /// first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>
            /// 主键ID(自增列)
            /// </summary>
            public readonly static Field ID = FindByName("ID");

            /// <summary>
            /// 广告平台商ID
            /// </summary>
            public readonly static Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            /// <summary>
            /// 累计收入
            /// </summary>
            public readonly static Field CumulativeRevenue = FindByName("CumulativeRevenue");

            /// <summary>
            /// SDK总数
            /// </summary>
            public readonly static Field SDKNum = FindByName("SDKNum");

            /// <summary>
            /// 待上传SDK数
            /// </summary>
            public readonly static Field SDKUploadNum = FindByName("SDKUploadNum");

            /// <summary>
            /// 待审核的SDK数
            /// </summary>
            public readonly static Field SDKAuditedNum = FindByName("SDKAuditedNum");

            /// <summary>
            /// 审核通过SDK数
            /// </summary>
            public readonly static Field SDKAuditPassNum = FindByName("SDKAuditPassNum");

            /// <summary>
            /// 未审核的SDK数
            /// </summary>
            public readonly static Field SDKNoAuditNum = FindByName("SDKNoAuditNum");

            /// <summary>
            /// 已停止的SDK数
            /// </summary>
            public readonly static Field SDKStopNum = FindByName("SDKStopNum");

            /// <summary>
            /// 已删除的SDK数
            /// </summary>
            public readonly static Field SDKDeleteNum = FindByName("SDKDeleteNum");
            #endregion
        }
        #endregion
    }
}
