/*
 * Maps the MasChargeFromAPI table on the MASPBiz SQL Server connection to an entity holding one ad
 * platform provider's reported counts (requests, impressions and clicks) broken down by client
 * system, device type and ad space type. Each column property sends writes through
 * OnPropertyChanging and OnPropertyChanged. The string indexer reads and writes the same backing
 * fields directly, skipping those notifications, to give access by column name. Nested class _
 * resolves every column to a Field from Meta.Table, and the Biz partial passes these Fields to
 * Find, FindAll and the cache lookups. BindRelation ties ADPlatformProviderID to
 * ADPlatformProvider.ID, backed by the non-unique index IX_MasChargeFromAPI_ADPlatformProviderID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>平台商统计数据回发记录
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("平台商统计数据回发记录")]
    [BindIndex("PK_MASCHARGEFROMAPI", true, "ID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindIndex("IX_MasChargeFromAPI_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindTable("MasChargeFromAPI", Description = "平台商统计数据回发记录", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public partial class MasChargeFromAPI : BaseDalnoriaEntity<MasChargeFromAPI>, IMasChargeFromAPI
    {
        #region 属性
        /// <summary>
        /// DataObjectField marks ID as primary key and identity, and as not nullable, so its value
        /// comes from the database on insert. PK_MASCHARGEFROMAPI is the unique index on it.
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
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // is raised after the store. Every column property in this class follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Holds the key that BindRelation links to ADPlatformProvider.ID. The lazy
        /// ADPlatformProvider property in the Biz partial loads a provider only when this is
        /// greater than 0.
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

        /// <summary>
        /// Client holds the numeric code and ClientName holds a separate name. Each is set on its
        /// own, and neither setter checks the code against the listed values 1 to 3.
        /// </summary>
        private Int32 _Client;
        /// <summary>系统（1：android 2：ios 3：wp）</summary>
        [DisplayName("系统1：android2：ios3：wp")]
        [Description("系统（1：android 2：ios 3：wp）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "Client", "系统（1：android 2：ios 3：wp）", null, "int", 10, 0, false)]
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
        [BindColumn(4, "ClientName", "系统名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ClientName
        {
            get { return _ClientName; }
            set { if (OnPropertyChanging("ClientName", value)) { _ClientName = value; OnPropertyChanged("ClientName"); } }
        }

        /// <summary>
        /// Stored as a plain int with no range check. The paired DeviceName column holds the
        /// readable name.
        /// </summary>
        private Int32 _DeviceType;
        /// <summary>设备类型（1：手机 2：平板）</summary>
        [DisplayName("设备类型1：手机2：平板")]
        [Description("设备类型（1：手机 2：平板）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "DeviceType", "设备类型（1：手机 2：平板）", null, "int", 10, 0, false)]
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
        [BindColumn(6, "DeviceName", "设备名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DeviceName
        {
            get { return _DeviceName; }
            set { if (OnPropertyChanging("DeviceName", value)) { _DeviceName = value; OnPropertyChanged("DeviceName"); } }
        }

        /// <summary>
        /// Like Client and DeviceType, this code has a separate name column, AdSpaceTypeName, that
        /// is set independently.
        /// </summary>
        private Int32 _AdSpaceType;
        /// <summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false)]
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
        [BindColumn(8, "AdSpaceTypeName", "广告位类型名称（Banner、插屏、全屏）", null, "nvarchar(30)", 0, 0, true)]
        public virtual String AdSpaceTypeName
        {
            get { return _AdSpaceTypeName; }
            set { if (OnPropertyChanging("AdSpaceTypeName", value)) { _AdSpaceTypeName = value; OnPropertyChanged("AdSpaceTypeName"); } }
        }

        /// <summary>
        /// Request, Impression and Click are the only columns whose BindColumn declares a default
        /// of "0". All other columns pass null as the default.
        /// </summary>
        private Int64 _Request;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "Request", "请求数", "0", "bigint", 19, 0, false)]
        public virtual Int64 Request
        {
            get { return _Request; }
            set { if (OnPropertyChanging("Request", value)) { _Request = value; OnPropertyChanged("Request"); } }
        }

        /// <summary>
        /// Bigint counter with the same default and setter pattern as Request.
        /// </summary>
        private Int64 _Impression;
        /// <summary>展示数</summary>
        [DisplayName("展示数")]
        [Description("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "Impression", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 Impression
        {
            get { return _Impression; }
            set { if (OnPropertyChanging("Impression", value)) { _Impression = value; OnPropertyChanged("Impression"); } }
        }

        /// <summary>
        /// Bigint counter with the same default and setter pattern as Request.
        /// </summary>
        private Int64 _Click;
        /// <summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(11, "Click", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 Click
        {
            get { return _Click; }
            set { if (OnPropertyChanging("Click", value)) { _Click = value; OnPropertyChanged("Click"); } }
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
                // Names are matched exactly and case-sensitively against the property names. The
                // boxed backing field is returned without calling the property getter. Any other
                // name falls through to the base entity's indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "Client": return _Client;
                    case "ClientName": return _ClientName;
                    case "DeviceType": return _DeviceType;
                    case "DeviceName": return _DeviceName;
                    case "AdSpaceType": return _AdSpaceType;
                    case "AdSpaceTypeName": return _AdSpaceTypeName;
                    case "Request": return _Request;
                    case "Impression": return _Impression;
                    case "Click": return _Click;
                    default: return base[name];
                }
            }
            set
            {
                // Values are converted rather than cast, so the string "42" assigned to "Request"
                // stores 42 and a null stores 0. A non-numeric string such as "abc" makes Convert
                // throw FormatException. These assignments bypass OnPropertyChanging and
                // OnPropertyChanged, so no change is recorded through them.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "Client": _Client = Convert.ToInt32(value); break;
                    case "ClientName": _ClientName = Convert.ToString(value); break;
                    case "DeviceType": _DeviceType = Convert.ToInt32(value); break;
                    case "DeviceName": _DeviceName = Convert.ToString(value); break;
                    case "AdSpaceType": _AdSpaceType = Convert.ToInt32(value); break;
                    case "AdSpaceTypeName": _AdSpaceTypeName = Convert.ToString(value); break;
                    case "Request": _Request = Convert.ToInt64(value); break;
                    case "Impression": _Impression = Convert.ToInt64(value); break;
                    case "Click": _Click = Convert.ToInt64(value); break;
                    // Unknown names are handed to the base indexer unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得平台商统计数据回发记录字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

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

            /// <summary>
            /// The static readonly Fields above are filled through this helper when _ is first
            /// used. Each string passed here is the column name given in the matching BindColumn.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
