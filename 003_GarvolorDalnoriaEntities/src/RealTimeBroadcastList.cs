/*
 * Maps one row of the RealTimeBroadcastList table, on the MASPBiz connection as SQL Server, to an
 * entity with sixteen columns, and gives the query code in the other partial part typed field
 * handles. Each column has a private backing field, a property whose setter is guarded by
 * OnPropertyChanging and OnPropertyChanged, and a BindColumn attribute giving its order, name,
 * type and length. The string indexer reads and writes the same backing fields by name without
 * those notifications, and passes unknown names to the base entity. The nested class _ resolves
 * each column once into a static Field through Meta.Table.
 */
using System;
using System.ComponentModel;


using System.Xml.Serialization;
using Garvolor.Framework.Common;
using Garvolor.Dalnoria.ASS.Common;
using NewLife.Reflection;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>实时播放</summary>
    /// <remarks>每个广告主每个目标每个创意2000条数据</remarks>
    [Serializable]
    [DataObject]
    [Description("实时播放（每个广告主每个目标每个创意2000条数据）")]
    [BindIndex("PK_REALTIMEBROADCASTLIST", true, "ID")]
    [BindIndex("IX_RealTimeBroadcastList_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("IX_RealTimeBroadcastList_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("RealTimeBroadcastList", Description = "实时播放（每个广告主每个目标每个创意2000条数据）", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public partial class RealTimeBroadcastList : BaseDalnoriaEntity<RealTimeBroadcastList>, IRealTimeBroadcastList
    {
        #region 属性构建
        /// <summary>
        /// Primary key backing field. The PK_REALTIMEBROADCASTLIST index is declared unique, and
        /// DataObjectField(true, true, false, 19) marks it as primary key, identity and not
        /// nullable.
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
            // The value is stored and OnPropertyChanged is raised only when OnPropertyChanging
            // returns true; if it returns false, the assignment is dropped without error. Every
            // column setter in this class follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Foreign key to Advertisers.ID per BindRelation, indexed non-uniquely by
        /// IX_RealTimeBroadcastList_AdvertisersID. The Advertisers navigation property loads from
        /// it only while it is greater than 0.
        /// </summary>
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
        /// Foreign key to ADCreative.ID per BindRelation, with its own non-unique index. The
        /// ADCreative navigation property and FindAllByADCreativeID both key on this value.
        /// </summary>
        private Int64 _ADCreativeID;
        /// <summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        /// <summary>
        /// DataObjectField declares this column nullable, but the property is a non-nullable Int64,
        /// so an unset value reads as 0 rather than null.
        /// </summary>
        private Int64 _MobilePhoneBrandsID;
        /// <summary>手机品牌ID</summary>
        [DisplayName("手机品牌ID")]
        [Description("手机品牌ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(4, "MobilePhoneBrandsID", "手机品牌ID", null, "bigint", 19, 0, false)]
        public virtual Int64 MobilePhoneBrandsID
        {
            get { return _MobilePhoneBrandsID; }
            set { if (OnPropertyChanging("MobilePhoneBrandsID", value)) { _MobilePhoneBrandsID = value; OnPropertyChanged("MobilePhoneBrandsID"); } }
        }

        /// <summary>
        /// Declared as nvarchar(100). The property does not trim the value or check its length.
        /// </summary>
        private String _MobilePhoneBrandsName;
        /// <summary>手机品牌名称</summary>
        [DisplayName("手机品牌名称")]
        [Description("手机品牌名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(5, "MobilePhoneBrandsName", "手机品牌名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String MobilePhoneBrandsName
        {
            get { return _MobilePhoneBrandsName; }
            set { if (OnPropertyChanging("MobilePhoneBrandsName", value)) { _MobilePhoneBrandsName = value; OnPropertyChanged("MobilePhoneBrandsName"); } }
        }

        private Int64 _MobilePhoneModelID;
        /// <summary>手机型号ID</summary>
        [DisplayName("手机型号ID")]
        [Description("手机型号ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(6, "MobilePhoneModelID", "手机型号ID", null, "bigint", 19, 0, false)]
        public virtual Int64 MobilePhoneModelID
        {
            get { return _MobilePhoneModelID; }
            set { if (OnPropertyChanging("MobilePhoneModelID", value)) { _MobilePhoneModelID = value; OnPropertyChanged("MobilePhoneModelID"); } }
        }

        /// <summary>
        /// nvarchar(300), like Intro and APPScreenshotUrl; the same 300 is repeated as the
        /// DataObjectField length.
        /// </summary>
        private String _MobilePhoneBackgroundUrl;
        /// <summary>手机背景地址</summary>
        [DisplayName("手机背景地址")]
        [Description("手机背景地址")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(7, "MobilePhoneBackgroundUrl", "手机背景地址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String MobilePhoneBackgroundUrl
        {
            get { return _MobilePhoneBackgroundUrl; }
            set { if (OnPropertyChanging("MobilePhoneBackgroundUrl", value)) { _MobilePhoneBackgroundUrl = value; OnPropertyChanged("MobilePhoneBackgroundUrl"); } }
        }

        private String _MobilePhoneModelName;
        /// <summary>手机型号名称</summary>
        [DisplayName("手机型号名称")]
        [Description("手机型号名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(8, "MobilePhoneModelName", "手机型号名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String MobilePhoneModelName
        {
            get { return _MobilePhoneModelName; }
            set { if (OnPropertyChanging("MobilePhoneModelName", value)) { _MobilePhoneModelName = value; OnPropertyChanged("MobilePhoneModelName"); } }
        }

        /// <summary>
        /// Declared nullable, but DateTime cannot hold null, so an entity whose ShowTime was never
        /// set carries DateTime.MinValue.
        /// </summary>
        private DateTime _ShowTime;
        /// <summary>展示时间</summary>
        [DisplayName("展示时间")]
        [Description("展示时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(9, "ShowTime", "展示时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ShowTime
        {
            get { return _ShowTime; }
            set { if (OnPropertyChanging("ShowTime", value)) { _ShowTime = value; OnPropertyChanged("ShowTime"); } }
        }

        /// <summary>
        /// The property is spelled IsPid while BindColumn maps it to the column ISPID. The indexer
        /// and the _ class use the property spelling, so string lookups through them must use
        /// "IsPid".
        /// </summary>
        private Int64 _IsPid;
        /// <summary>运营商ID</summary>
        [DisplayName("运营商ID")]
        [Description("运营商ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(10, "ISPID", "运营商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 IsPid
        {
            get { return _IsPid; }
            set { if (OnPropertyChanging("IsPid", value)) { _IsPid = value; OnPropertyChanged("IsPid"); } }
        }

        private String _ISPName;
        /// <summary>运营商名称</summary>
        [DisplayName("运营商名称")]
        [Description("运营商名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(11, "ISPName", "运营商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ISPName
        {
            get { return _ISPName; }
            set { if (OnPropertyChanging("ISPName", value)) { _ISPName = value; OnPropertyChanged("ISPName"); } }
        }

        /// <summary>
        /// Declared nullable like the other ID columns after ADCreativeID, yet held as Int64, so an
        /// absent value reads as 0.
        /// </summary>
        private Int64 _NetWorkModelID;
        /// <summary>联网方式ID</summary>
        [DisplayName("联网方式ID")]
        [Description("联网方式ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(12, "NetWorkModelID", "联网方式ID", null, "bigint", 19, 0, false)]
        public virtual Int64 NetWorkModelID
        {
            get { return _NetWorkModelID; }
            set { if (OnPropertyChanging("NetWorkModelID", value)) { _NetWorkModelID = value; OnPropertyChanged("NetWorkModelID"); } }
        }

        private String _NetWorkModelName;
        /// <summary>联网方式名称</summary>
        [DisplayName("联网方式名称")]
        [Description("联网方式名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(13, "NetWorkModelName", "联网方式名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String NetWorkModelName
        {
            get { return _NetWorkModelName; }
            set { if (OnPropertyChanging("NetWorkModelName", value)) { _NetWorkModelName = value; OnPropertyChanged("NetWorkModelName"); } }
        }

        private String _Intro;
        /// <summary>简介</summary>
        [DisplayName("简介")]
        [Description("简介")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(14, "Intro", "简介", null, "nvarchar(300)", 0, 0, true)]
        public virtual String Intro
        {
            get { return _Intro; }
            set { if (OnPropertyChanging("Intro", value)) { _Intro = value; OnPropertyChanged("Intro"); } }
        }

        private String _APPScreenshotUrl;
        /// <summary>APP截图地址</summary>
        [DisplayName("APP截图地址")]
        [Description("APP截图地址")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(15, "APPScreenshotUrl", "APP截图地址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String APPScreenshotUrl
        {
            get { return _APPScreenshotUrl; }
            set { if (OnPropertyChanging("APPScreenshotUrl", value)) { _APPScreenshotUrl = value; OnPropertyChanged("APPScreenshotUrl"); } }
        }

        /// <summary>
        /// The description gives a meaning only to 1 and 2. The setter accepts any Int32, and a new
        /// entity starts at 0, which has no meaning in that description.
        /// </summary>
        private Int32 _ShowLocation;
        /// <summary>1：上 2：下</summary>
        [DisplayName("1：上2：下")]
        [Description("1：上 2：下")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(16, "ShowLocation", "1：上 2：下", null, "int", 10, 0, false)]
        public virtual Int32 ShowLocation
        {
            get { return _ShowLocation; }
            set { if (OnPropertyChanging("ShowLocation", value)) { _ShowLocation = value; OnPropertyChanged("ShowLocation"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields directly, so no load or notification runs. Value types come
            // back boxed; for example, this["ShowLocation"] on a row holding 2 returns a boxed
            // Int32 of 2, and this["ID"] returns a boxed Int64.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "MobilePhoneBrandsID": return _MobilePhoneBrandsID;
                    case "MobilePhoneBrandsName": return _MobilePhoneBrandsName;
                    case "MobilePhoneModelID": return _MobilePhoneModelID;
                    case "MobilePhoneBackgroundUrl": return _MobilePhoneBackgroundUrl;
                    case "MobilePhoneModelName": return _MobilePhoneModelName;
                    case "ShowTime": return _ShowTime;
                    case "IsPid": return _IsPid;
                    case "ISPName": return _ISPName;
                    case "NetWorkModelID": return _NetWorkModelID;
                    case "NetWorkModelName": return _NetWorkModelName;
                    case "Intro": return _Intro;
                    case "APPScreenshotUrl": return _APPScreenshotUrl;
                    case "ShowLocation": return _ShowLocation;
                    // Any name not matched above goes to the base entity indexer. This includes
                    // names with different casing, such as "ISPID" or "id", because the string
                    // switch is case-sensitive.
                    default: return base[name];
                }
            }
            // Writes straight to the backing fields and skips OnPropertyChanging and
            // OnPropertyChanged, so neither the change guard nor any notification runs on this
            // path.
            set
            {
                switch (name)
                {
                    // Values go through System.Convert. For example, assigning the string "42" to
                    // "AdvertisersID" stores 42L, and null stores 0. A non-numeric string throws
                    // FormatException, and DBNull.Value throws InvalidCastException.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "MobilePhoneBrandsID": _MobilePhoneBrandsID = Convert.ToInt64(value); break;
                    case "MobilePhoneBrandsName": _MobilePhoneBrandsName = Convert.ToString(value); break;
                    case "MobilePhoneModelID": _MobilePhoneModelID = Convert.ToInt64(value); break;
                    case "MobilePhoneBackgroundUrl": _MobilePhoneBackgroundUrl = Convert.ToString(value); break;
                    case "MobilePhoneModelName": _MobilePhoneModelName = Convert.ToString(value); break;
                    // Convert.ToDateTime parses strings with the current culture, so the same text
                    // can parse differently or fail under another culture. A null value stores
                    // DateTime.MinValue.
                    case "ShowTime": _ShowTime = Convert.ToDateTime(value); break;
                    // Keyed by the property spelling IsPid, not the ISPID column name.
                    case "IsPid": _IsPid = Convert.ToInt64(value); break;
                    case "ISPName": _ISPName = Convert.ToString(value); break;
                    case "NetWorkModelID": _NetWorkModelID = Convert.ToInt64(value); break;
                    case "NetWorkModelName": _NetWorkModelName = Convert.ToString(value); break;
                    case "Intro": _Intro = Convert.ToString(value); break;
                    case "APPScreenshotUrl": _APPScreenshotUrl = Convert.ToString(value); break;
                    // ShowLocation is the only Int32 column here. Convert.ToInt32 throws
                    // OverflowException for a value outside the Int32 range, such as an Int64 of
                    // 3000000000.
                    case "ShowLocation": _ShowLocation = Convert.ToInt32(value); break;
                    // Unknown names are forwarded to the base indexer, which decides how to store
                    // them.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展属性
        #endregion

        #region 业务操作
        #endregion

        #region 字段名
        /// <summary>取得实时播放（每个广告主每个目标每个创意2000条数据）字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            /// <summary>手机品牌ID</summary>
            public static readonly Field MobilePhoneBrandsID = FindByName("MobilePhoneBrandsID");

            /// <summary>手机品牌名称</summary>
            public static readonly Field MobilePhoneBrandsName = FindByName("MobilePhoneBrandsName");

            /// <summary>手机型号ID</summary>
            public static readonly Field MobilePhoneModelID = FindByName("MobilePhoneModelID");

            /// <summary>手机背景地址</summary>
            public static readonly Field MobilePhoneBackgroundUrl = FindByName("MobilePhoneBackgroundUrl");

            /// <summary>手机型号名称</summary>
            public static readonly Field MobilePhoneModelName = FindByName("MobilePhoneModelName");

            /// <summary>展示时间</summary>
            public static readonly Field ShowTime = FindByName("ShowTime");

            /// <summary>运营商ID</summary>
            public static readonly Field IsPid = FindByName("IsPid");

            /// <summary>运营商名称</summary>
            public static readonly Field ISPName = FindByName("ISPName");

            /// <summary>联网方式ID</summary>
            public static readonly Field NetWorkModelID = FindByName("NetWorkModelID");

            /// <summary>联网方式名称</summary>
            public static readonly Field NetWorkModelName = FindByName("NetWorkModelName");

            /// <summary>简介</summary>
            public static readonly Field Intro = FindByName("Intro");

            /// <summary>APP截图地址</summary>
            public static readonly Field APPScreenshotUrl = FindByName("APPScreenshotUrl");

            /// <summary>1：上 2：下</summary>
            public static readonly Field ShowLocation = FindByName("ShowLocation");

            /// <summary>
            /// Looks the column up in Meta.Table by the property name, such as IsPid rather than
            /// ISPID. Each static readonly field of _ calls this once, when the nested class is
            /// first used, and reuses that Field afterwards.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
