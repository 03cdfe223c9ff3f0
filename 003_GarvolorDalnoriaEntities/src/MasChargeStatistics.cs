/*
 * Maps one row of daily ad-platform reconciliation statistics to the MasChargeStatistics table on
 * the SqlServer connection named MASPBiz through XCode attributes. Each row holds request,
 * impression and click counts plus a price and a payable amount, per platform, app, client system,
 * device type and ad space type. Each property setter goes through the base change hooks, while
 * the string indexer reads and writes the backing fields directly by column name. The nested _
 * class resolves column metadata from Meta.Table, and FindByID and Valid look columns up through
 * those fields. Valid rounds both decimal amounts to five places, the scale declared on their
 * columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using NewLife;
using NewLife.Log;
using NewLife.Reflection;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// MAS平台对账数据分析统计
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("MAS平台对账数据分析统计")]
    [BindIndex("PK_MASCHARGESTATISTICS", true, "ID")]
    [BindTable("MasChargeStatistics", Description = "MAS平台对账数据分析统计", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class MasChargeStatistics : BaseDalnoriaEntity<MasChargeStatistics>, IMasChargeStatistics
    {
        #region 属性
        /// <summary>
        /// Backing field for the key column; DataObjectField marks it as primary key and identity,
        /// so the database is expected to supply the value on insert.
        /// </summary>
        private Int64 _ID;
        /// <summary>主键ID（自增列）</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID（自增列）")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID（自增列）", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The value is stored only when OnPropertyChanging returns true; otherwise the new
            // value is dropped and OnPropertyChanged is not raised. Every property setter in this
            // class follows this same check, assign, notify order, so a new column should copy it
            // exactly.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Non-nullable datetime described as a per-day date; nothing in this class strips the time
        /// part, so whatever time the caller sets is stored as is.
        /// </summary>
        private DateTime _StatisticsDate;
        /// <summary>统计日期（以天为单位）</summary>
        [DisplayName("统计日期以天为单位")]
        [Description("统计日期（以天为单位）")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(2, "StatisticsDate", "统计日期（以天为单位）", null, "datetime", 3, 0, false)]
        public virtual DateTime StatisticsDate
        {
            get { return _StatisticsDate; }
            // Setting the same date twice still passes through OnPropertyChanging; whether an
            // unchanged value is skipped is decided there, not here.
            set { if (OnPropertyChanging("StatisticsDate", value)) { _StatisticsDate = value; OnPropertyChanged("StatisticsDate"); } }
        }

        /// <summary>
        /// Non-nullable bigint; nothing in this class ties it to CompanyName, PlatformName or
        /// AdPlatformKey, so those are kept consistent only by the code that fills the row.
        /// </summary>
        private Int64 _ADPlatformID;
        /// <summary>平台商ID</summary>
        [DisplayName("平台商ID")]
        [Description("平台商ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADPlatformID", "平台商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformID
        {
            get { return _ADPlatformID; }
            set { if (OnPropertyChanging("ADPlatformID", value)) { _ADPlatformID = value; OnPropertyChanged("ADPlatformID"); } }
        }

        /// <summary>
        /// Mapped to nvarchar(100); this class does no length check, since Valid only touches the
        /// two decimal columns.
        /// </summary>
        private String _CompanyName;
        /// <summary>平台商公司名称</summary>
        [DisplayName("平台商公司名称")]
        [Description("平台商公司名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "CompanyName", "平台商公司名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CompanyName
        {
            get { return _CompanyName; }
            set { if (OnPropertyChanging("CompanyName", value)) { _CompanyName = value; OnPropertyChanged("CompanyName"); } }
        }

        private String _PlatformName;
        /// <summary>平台名称</summary>
        [DisplayName("平台名称")]
        [Description("平台名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(5, "PlatformName", "平台名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String PlatformName
        {
            get { return _PlatformName; }
            set { if (OnPropertyChanging("PlatformName", value)) { _PlatformName = value; OnPropertyChanged("PlatformName"); } }
        }

        /// <summary>
        /// Mapped to nvarchar(50), a shorter limit than the name columns around it.
        /// </summary>
        private String _AdPlatformKey;
        /// <summary>平台商Key</summary>
        [DisplayName("平台商Key")]
        [Description("平台商Key")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(6, "AdPlatformKey", "平台商Key", null, "nvarchar(50)", 0, 0, true)]
        public virtual String AdPlatformKey
        {
            get { return _AdPlatformKey; }
            set { if (OnPropertyChanging("AdPlatformKey", value)) { _AdPlatformKey = value; OnPropertyChanged("AdPlatformKey"); } }
        }

        private String _AppID;
        /// <summary>应用ID</summary>
        [DisplayName("应用ID")]
        [Description("应用ID")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(7, "AppID", "应用ID", null, "nvarchar(50)", 0, 0, true)]
        public virtual String AppID
        {
            get { return _AppID; }
            set { if (OnPropertyChanging("AppID", value)) { _AppID = value; OnPropertyChanged("AppID"); } }
        }

        /// <summary>
        /// The only property whose DataObjectField flags the column as nullable; the other string
        /// columns carry a nullable flag only on BindColumn.
        /// </summary>
        private String _AppName;
        /// <summary>应用名称</summary>
        [DisplayName("应用名称")]
        [Description("应用名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(8, "AppName", "应用名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String AppName
        {
            get { return _AppName; }
            set { if (OnPropertyChanging("AppName", value)) { _AppName = value; OnPropertyChanged("AppName"); } }
        }

        /// <summary>
        /// Holds the numeric code from the description (1 android, 2 ios, 3 wp) as a plain int with
        /// no range check; ClientName is a separate column that is set independently and not
        /// derived from this code.
        /// </summary>
        private Int32 _Client;
        /// <summary>系统（1：android 2：ios 3：wp）</summary>
        [DisplayName("系统1：android2：ios3：wp")]
        [Description("系统（1：android 2：ios 3：wp）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "Client", "系统（1：android 2：ios 3：wp）", null, "int", 10, 0, false)]
        public virtual Int32 Client
        {
            get { return _Client; }
            set { if (OnPropertyChanging("Client", value)) { _Client = value; OnPropertyChanged("Client"); } }
        }

        private String _ClientName;
        /// <summary>系统名称</summary>
        [DisplayName("系统名称")]
        [Description("系统名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(10, "ClientName", "系统名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ClientName
        {
            get { return _ClientName; }
            set { if (OnPropertyChanging("ClientName", value)) { _ClientName = value; OnPropertyChanged("ClientName"); } }
        }

        /// <summary>
        /// Code 1 or 2 per the description, stored without validation; DeviceName is filled
        /// separately and may disagree if a caller sets only one of the two.
        /// </summary>
        private Int32 _DeviceType;
        /// <summary>设备类型（1：手机 2：平板）</summary>
        [DisplayName("设备类型1：手机2：平板")]
        [Description("设备类型（1：手机 2：平板）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "DeviceType", "设备类型（1：手机 2：平板）", null, "int", 10, 0, false)]
        public virtual Int32 DeviceType
        {
            get { return _DeviceType; }
            set { if (OnPropertyChanging("DeviceType", value)) { _DeviceType = value; OnPropertyChanged("DeviceType"); } }
        }

        private String _DeviceName;
        /// <summary>设备名称</summary>
        [DisplayName("设备名称")]
        [Description("设备名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(12, "DeviceName", "设备名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DeviceName
        {
            get { return _DeviceName; }
            set { if (OnPropertyChanging("DeviceName", value)) { _DeviceName = value; OnPropertyChanged("DeviceName"); } }
        }

        /// <summary>
        /// Code 1 to 3 per the description, with AdSpaceTypeName stored next to it; neither value
        /// is derived from the other in this class.
        /// </summary>
        private Int32 _AdSpaceType;
        /// <summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false)]
        public virtual Int32 AdSpaceType
        {
            get { return _AdSpaceType; }
            set { if (OnPropertyChanging("AdSpaceType", value)) { _AdSpaceType = value; OnPropertyChanged("AdSpaceType"); } }
        }

        private String _AdSpaceTypeName;
        /// <summary>广告位类型名称（Banner、插屏、全屏）</summary>
        [DisplayName("广告位类型名称Banner、插屏、全屏")]
        [Description("广告位类型名称（Banner、插屏、全屏）")]
        [DataObjectField(false, false, false, 30)]
        [BindColumn(14, "AdSpaceTypeName", "广告位类型名称（Banner、插屏、全屏）", null, "nvarchar(30)", 0, 0, true)]
        public virtual String AdSpaceTypeName
        {
            get { return _AdSpaceTypeName; }
            set { if (OnPropertyChanging("AdSpaceTypeName", value)) { _AdSpaceTypeName = value; OnPropertyChanged("AdSpaceTypeName"); } }
        }

        /// <summary>
        /// BindColumn declares a database default of 0. A new instance also starts at 0 because
        /// that is the Int64 default, so an unset count saves as zero either way. Impression and
        /// Click follow the same pattern.
        /// </summary>
        private Int64 _Request;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(15, "Request", "请求数", "0", "bigint", 19, 0, false)]
        public virtual Int64 Request
        {
            get { return _Request; }
            set { if (OnPropertyChanging("Request", value)) { _Request = value; OnPropertyChanged("Request"); } }
        }

        private Int64 _Impression;
        /// <summary>展示数</summary>
        [DisplayName("展示数")]
        [Description("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(16, "Impression", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 Impression
        {
            get { return _Impression; }
            set { if (OnPropertyChanging("Impression", value)) { _Impression = value; OnPropertyChanged("Impression"); } }
        }

        private Int64 _Click;
        /// <summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(17, "Click", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 Click
        {
            get { return _Click; }
            set { if (OnPropertyChanging("Click", value)) { _Click = value; OnPropertyChanged("Click"); } }
        }

        /// <summary>
        /// Settlement code, 1 for CPM or 2 for CPC per the description; this class does not use it
        /// to compute anything, including TotalAmount.
        /// </summary>
        private Int32 _PayMode;
        /// <summary>结算方式（1：CPM 2：CPC）</summary>
        [DisplayName("结算方式1：CPM2：CPC")]
        [Description("结算方式（1：CPM 2：CPC）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "PayMode", "结算方式（1：CPM 2：CPC）", null, "int", 10, 0, false)]
        public virtual Int32 PayMode
        {
            get { return _PayMode; }
            set { if (OnPropertyChanging("PayMode", value)) { _PayMode = value; OnPropertyChanged("PayMode"); } }
        }

        private String _PayModeName;
        /// <summary>结算方式名称</summary>
        [DisplayName("结算方式名称")]
        [Description("结算方式名称")]
        [DataObjectField(false, false, false, 20)]
        [BindColumn(19, "PayModeName", "结算方式名称", null, "nvarchar(20)", 0, 0, true)]
        public virtual String PayModeName
        {
            get { return _PayModeName; }
            set { if (OnPropertyChanging("PayModeName", value)) { _PayModeName = value; OnPropertyChanged("PayModeName"); } }
        }

        /// <summary>
        /// Mapped to decimal(18,5); values with more than five fractional digits are rounded by
        /// Valid only when this column is flagged dirty.
        /// </summary>
        private Decimal _AdPlatformPrice;
        /// <summary>平台商价格</summary>
        [DisplayName("平台商价格")]
        [Description("平台商价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(20, "AdPlatformPrice", "平台商价格", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal AdPlatformPrice
        {
            get { return _AdPlatformPrice; }
            set { if (OnPropertyChanging("AdPlatformPrice", value)) { _AdPlatformPrice = value; OnPropertyChanged("AdPlatformPrice"); } }
        }

        /// <summary>
        /// Stored as assigned; nothing here computes it from AdPlatformPrice, PayMode and the
        /// counts. The rounding in Valid is the only change applied.
        /// </summary>
        private Decimal _TotalAmount;
        /// <summary>应付金额</summary>
        [DisplayName("应付金额")]
        [Description("应付金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(21, "TotalAmount", "应付金额", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal TotalAmount
        {
            get { return _TotalAmount; }
            set { if (OnPropertyChanging("TotalAmount", value)) { _TotalAmount = value; OnPropertyChanged("TotalAmount"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以提高速度。
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing field for a known column name, boxing value types such as Int64
            // and Decimal; this avoids the reflection-based lookup of the base indexer.
            get
            {
                // The switch matches names exactly and case-sensitively, so "id" does not hit the
                // ID case and falls through to the base indexer.
                switch (name)
                {
                    case "ID" : return _ID;
                    case "StatisticsDate" : return _StatisticsDate;
                    case "ADPlatformID" : return _ADPlatformID;
                    case "CompanyName" : return _CompanyName;
                    case "PlatformName" : return _PlatformName;
                    case "AdPlatformKey" : return _AdPlatformKey;
                    case "AppID" : return _AppID;
                    case "AppName" : return _AppName;
                    case "Client" : return _Client;
                    case "ClientName" : return _ClientName;
                    case "DeviceType" : return _DeviceType;
                    case "DeviceName" : return _DeviceName;
                    case "AdSpaceType" : return _AdSpaceType;
                    case "AdSpaceTypeName" : return _AdSpaceTypeName;
                    case "Request" : return _Request;
                    case "Impression" : return _Impression;
                    case "Click" : return _Click;
                    case "PayMode" : return _PayMode;
                    case "PayModeName" : return _PayModeName;
                    case "AdPlatformPrice" : return _AdPlatformPrice;
                    case "TotalAmount" : return _TotalAmount;
                    // Names that are not columns of this table, such as extended or dynamic
                    // fields, are delegated to the base implementation.
                    default: return base[name];
                }
            }
            // Writes go straight to the backing fields, without calling OnPropertyChanging or
            // OnPropertyChanged as the property setters do. A value set this way is therefore not
            // vetoed or announced by those hooks.
            set
            {
                switch (name)
                {
                    // Convert.ToInt64 turns a null reference into 0 and parses strings, but throws
                    // on DBNull.Value or text that is not numeric. The same holds for the other
                    // Int32 and Int64 cases.
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    // Convert.ToDateTime maps a null reference to DateTime.MinValue and throws on
                    // DBNull.Value, so a missing date must be handled before it reaches this
                    // indexer.
                    case "StatisticsDate" : _StatisticsDate = Convert.ToDateTime(value); break;
                    case "ADPlatformID" : _ADPlatformID = Convert.ToInt64(value); break;
                    case "CompanyName" : _CompanyName = Convert.ToString(value); break;
                    case "PlatformName" : _PlatformName = Convert.ToString(value); break;
                    case "AdPlatformKey" : _AdPlatformKey = Convert.ToString(value); break;
                    case "AppID" : _AppID = Convert.ToString(value); break;
                    case "AppName" : _AppName = Convert.ToString(value); break;
                    // Converting to Int32 throws OverflowException for values outside the Int32
                    // range, for example a bigint source of 3000000000.
                    case "Client" : _Client = Convert.ToInt32(value); break;
                    case "ClientName" : _ClientName = Convert.ToString(value); break;
                    case "DeviceType" : _DeviceType = Convert.ToInt32(value); break;
                    case "DeviceName" : _DeviceName = Convert.ToString(value); break;
                    case "AdSpaceType" : _AdSpaceType = Convert.ToInt32(value); break;
                    case "AdSpaceTypeName" : _AdSpaceTypeName = Convert.ToString(value); break;
                    case "Request" : _Request = Convert.ToInt64(value); break;
                    case "Impression" : _Impression = Convert.ToInt64(value); break;
                    case "Click" : _Click = Convert.ToInt64(value); break;
                    case "PayMode" : _PayMode = Convert.ToInt32(value); break;
                    case "PayModeName" : _PayModeName = Convert.ToString(value); break;
                    // No rounding happens here. A decimal set through the indexer keeps all its
                    // digits until Valid runs, and Valid rounds only when the Dirtys flag for this
                    // column is set.
                    case "AdPlatformPrice" : _AdPlatformPrice = Convert.ToDecimal(value); break;
                    case "TotalAmount" : _TotalAmount = Convert.ToDecimal(value); break;
                    // Unknown names are passed to the base setter, mirroring the getter's
                    // fallback.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得MAS平台对账数据分析统计字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID（自增列）</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>统计日期（以天为单位）</summary>
            public static readonly Field StatisticsDate = FindByName("StatisticsDate");

            ///<summary>平台商ID</summary>
            public static readonly Field ADPlatformID = FindByName("ADPlatformID");

            ///<summary>平台商公司名称</summary>
            public static readonly Field CompanyName = FindByName("CompanyName");

            ///<summary>平台名称</summary>
            public static readonly Field PlatformName = FindByName("PlatformName");

            ///<summary>平台商Key</summary>
            public static readonly Field AdPlatformKey = FindByName("AdPlatformKey");

            ///<summary>应用ID</summary>
            public static readonly Field AppID = FindByName("AppID");

            ///<summary>应用名称</summary>
            public static readonly Field AppName = FindByName("AppName");

            ///<summary>系统（1：android 2：ios 3：wp）</summary>
            public static readonly Field Client = FindByName("Client");

            ///<summary>系统名称</summary>
            public static readonly Field ClientName = FindByName("ClientName");

            ///<summary>设备类型（1：手机 2：平板）</summary>
            public static readonly Field DeviceType = FindByName("DeviceType");

            ///<summary>设备名称</summary>
            public static readonly Field DeviceName = FindByName("DeviceName");

            ///<summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
            public static readonly Field AdSpaceType = FindByName("AdSpaceType");

            ///<summary>广告位类型名称（Banner、插屏、全屏）</summary>
            public static readonly Field AdSpaceTypeName = FindByName("AdSpaceTypeName");

            ///<summary>请求数</summary>
            public static readonly Field Request = FindByName("Request");

            ///<summary>展示数</summary>
            public static readonly Field Impression = FindByName("Impression");

            ///<summary>点击数</summary>
            public static readonly Field Click = FindByName("Click");

            ///<summary>结算方式（1：CPM 2：CPC）</summary>
            public static readonly Field PayMode = FindByName("PayMode");

            ///<summary>结算方式名称</summary>
            public static readonly Field PayModeName = FindByName("PayModeName");

            ///<summary>平台商价格</summary>
            public static readonly Field AdPlatformPrice = FindByName("AdPlatformPrice");

            ///<summary>应付金额</summary>
            public static readonly Field TotalAmount = FindByName("TotalAmount");

            /// <summary>
            /// Looks up the Field metadata for a column by name on the entity's table. The static
            /// readonly fields above are initialized the first time the _ class is touched, and
            /// FindByID and Valid then use them to address columns.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展属性
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasChargeStatistics FindByID(Int64 id)
        {
            // Chooses between a direct query and the in-memory entity cache based on the count
            // Meta.Count reports. With 999 rows the lookup scans Meta.Cache.Entities; with 1000 or
            // more it issues Find on the ID column, so large tables are not loaded whole into the
            // cache.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Starts with an empty WhereExpression; the string form of this expression is what
            // SearchWhere returns.
            var exp = new WhereExpression();
            // A null or empty key adds no conditions. Otherwise SearchWhereByKeys appends its
            // key-based conditions to the expression's builder.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // The cast produces the SQL condition text from the expression; with no key, no
            // conditions were appended to it.
            return (String)exp;
        }
        #endregion

        #region 扩展操作
        /// <summary>
        /// 验证并修补数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first, so any checks or fixes it applies happen before the
            // decimal rounding below.
            base.Valid(isNew);
            // Rounds only when AdPlatformPrice is flagged dirty, keeping values within the
            // five-digit scale of the decimal(18,5) column. Math.Round uses banker's rounding
            // here: 1.234567 becomes 1.23457, 0.123455 becomes 0.12346, and 0.123465 also becomes
            // 0.12346. Assigning through the property sends the rounded value back through the
            // change hooks.
            if (Dirtys[_.AdPlatformPrice]) AdPlatformPrice = Math.Round(AdPlatformPrice, 5);
            // Applies the same five-place rounding to TotalAmount, and again only when that column
            // is flagged dirty, so an untouched amount is left as loaded.
            if (Dirtys[_.TotalAmount]) TotalAmount = Math.Round(TotalAmount, 5);
        }
        #endregion
    }
}
