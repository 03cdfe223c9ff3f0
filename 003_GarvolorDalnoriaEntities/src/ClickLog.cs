/*
 * Maps one row of the ClickLog table, on the MASPBiz connection and MySQL, to an XCode entity; the
 * queries are in ClickLog.Biz.cs. Each column is a private field behind a virtual property. Every
 * setter calls OnPropertyChanging first, and only stores the value and raises OnPropertyChanged
 * when that call returns true, so the base class can refuse or record edits. The string indexer
 * reads and writes the same fields by property name without those notifications, and passes
 * unknown names to the base. The nested class _ holds one Field descriptor per column, used to
 * build query text.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Xml.Schema;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>069.API.日志-点击日志</summary>
    [Serializable]
    [DataObject]
    [Description("069.API.日志-点击日志")]
    [BindIndex("PK_CLICKLOG", true, "ID")]
    [BindIndex("IX_ClickLog_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ClickLog", Description = "069.API.日志-点击日志", ConnName = "MASPBiz", DbType = DatabaseType.MySql)]
    public partial class ClickLog : BaseDalnoriaEntity<ClickLog>
    {
        #region 属性
        /// <summary>
        /// Primary key: DataObjectField marks it as key and identity and not nullable, and the
        /// unique index PK_CLICKLOG binds to it. FindByID in ClickLog.Biz.cs searches on this
        /// column.
        /// </summary>
        private Int64 _ID;
        ///<summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]//bigint(19)
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // Every setter in this class follows this pattern: when OnPropertyChanging returns
            // false, the field keeps its old value and no changed event is raised.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Matched exactly, with no wildcards, when Search is called with selectOperation
        /// "OnlyKey". Stored as nvarchar(100) and marked not nullable.
        /// </summary>
        private String _OnlyKey;
        ///<summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 100)]//nvarchar(100)
        [BindColumn(2, "OnlyKey", "创建时间", null, "nvarchar(100)", 0, 0, true)]
        public virtual String OnlyKey
        {
            get { return _OnlyKey; }
            set { if (OnPropertyChanging("OnlyKey", value)) { _OnlyKey = value; OnPropertyChanged("OnlyKey"); } }
        }

        /// <summary>
        /// SearchWhere filters on it from the SDKSystemType argument, compared as a whole number;
        /// "-1" or an empty string leaves it unfiltered.
        /// </summary>
        private Int64 _OperaSystemID;
        ///<summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]//bigint(19)
        [BindColumn(3, "OperaSystemID", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OperaSystemID
        {
            get { return _OperaSystemID; }
            set { if (OnPropertyChanging("OperaSystemID", value)) { _OperaSystemID = value; OnPropertyChanged("OperaSystemID"); } }
        }

        /// <summary>
        /// Name text kept beside OperaSystemID in the row; SearchWhere never filters on it.
        /// </summary>
        private String _OperaSystemName;
        ///<summary>歌剧系统角色名称</summary>
        [DisplayName("歌剧系统角色名称")]
        [Description("歌剧系统角色名称")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(4, "OperaSystemName", "歌剧系统角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String OperaSystemName
        {
            get { return _OperaSystemName; }
            set { if (OnPropertyChanging("OperaSystemName", value)) { _OperaSystemName = value; OnPropertyChanged("OperaSystemName"); } }
        }

        /// <summary>
        /// Foreign key: BindRelation links it to ADPlatformProvider.ID and
        /// IX_ClickLog_ADPlatformProviderID indexes it. The lazy ADPlatformProvider property and
        /// FindAllByADPlatformProviderID read it, and the lazy load runs only while it is above
        /// zero.
        /// </summary>
        private Int64 _ADPlatformProviderID;
        ///<summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 19)]//bigint(19)
        [BindColumn(5, "ADPlatformProviderID", "创建者名称", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID
        {
            get { return _ADPlatformProviderID; }
            // Changing the ID here does not clear an ADPlatformProvider object that was already
            // loaded, which stays in its own field.
            set { if (OnPropertyChanging("ADPlatformProviderID", value)) { _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID"); } }
        }

        /// <summary>
        /// Searched with LIKE '%text%' under selectOperation "ADPlatformProviderName", so any
        /// stored name containing the text matches.
        /// </summary>
        private String _ADPlatformProviderName;
        ///<summary>广告平台商登录名</summary>
        [DisplayName("广告平台商登录名")]
        [Description("广告平台商登录名")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(6, "ADPlatformProviderName", "广告平台商登录名", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADPlatformProviderName
        {
            get { return _ADPlatformProviderName; }
            set { if (OnPropertyChanging("ADPlatformProviderName", value)) { _ADPlatformProviderName = value; OnPropertyChanged("ADPlatformProviderName"); } }
        }

        /// <summary>
        /// Bound to the column named ADID, while the property and the indexer key are Adid.
        /// SearchWhere compares it with txtSearchWhere after SafeNumber, so text that is not a
        /// number yields "= NULL" and no rows.
        /// </summary>
        private Int64 _Adid;
        ///<summary>绑定广告</summary>
        [DisplayName("绑定广告")]
        [Description("绑定广告")]
        [DataObjectField(false, false, true, 19)]//bigint(19)
        [BindColumn(7, "ADID", "绑定广告", null, "bigint", 19, 0, false)]
        public virtual Int64 Adid
        {
            get { return _Adid; }
            set { if (OnPropertyChanging("Adid", value)) { _Adid = value; OnPropertyChanged("Adid"); } }
        }

        /// <summary>
        /// Substring match through LIKE under selectOperation "ADName".
        /// </summary>
        private String _ADName;
        ///<summary>广告名称</summary>
        [DisplayName("广告名称")]
        [Description("广告名称")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(8, "ADName", "广告名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADName
        {
            get { return _ADName; }
            set { if (OnPropertyChanging("ADName", value)) { _ADName = value; OnPropertyChanged("ADName"); } }
        }

        /// <summary>
        /// Exact numeric match under selectOperation "ApplicationID", with the same SafeNumber rule
        /// as Adid: "12" matches 12 and "12a" matches nothing.
        /// </summary>
        private Int64 _ApplicationID;
        ///<summary>自动ID1:为系统管理应用</summary>
        [DisplayName("自动ID1:为系统管理应用")]
        [Description("自动ID1:为系统管理应用")]
        [DataObjectField(false, false, true, 19)]//bigint(19)
        [BindColumn(9, "ApplicationID", "自动ID1:为系统管理应用", null, "bigint", 19, 0, false)]
        public virtual Int64 ApplicationID
        {
            get { return _ApplicationID; }
            set { if (OnPropertyChanging("ApplicationID", value)) { _ApplicationID = value; OnPropertyChanged("ApplicationID"); } }
        }

        /// <summary>
        /// Kept in the row but read by no filter in SearchWhere; brand searches go through
        /// MobilePhoneBrandName instead.
        /// </summary>
        private Int64 _MobilePhoneBrandID;
        ///<summary>电话负责人联系电话操作品牌编号</summary>
        [DisplayName("电话负责人联系电话操作品牌编号")]
        [Description("电话负责人联系电话操作品牌编号")]
        [DataObjectField(false, false, true, 19)]//bigint(19)
        [BindColumn(10, "MobilePhoneBrandID", "电话负责人联系电话操作品牌编号", null, "bigint", 19, 0, false)]
        public virtual Int64 MobilePhoneBrandID
        {
            get { return _MobilePhoneBrandID; }
            set { if (OnPropertyChanging("MobilePhoneBrandID", value)) { _MobilePhoneBrandID = value; OnPropertyChanged("MobilePhoneBrandID"); } }
        }

        /// <summary>
        /// LIKE substring filter under selectOperation "MobilePhoneBrandName".
        /// </summary>
        private String _MobilePhoneBrandName;
        ///<summary>电话负责人联系电话操作品牌角色名称</summary>
        [DisplayName("电话负责人联系电话操作品牌角色名称")]
        [Description("电话负责人联系电话操作品牌角色名称")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(11, "MobilePhoneBrandName", "电话负责人联系电话操作品牌角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String MobilePhoneBrandName
        {
            get { return _MobilePhoneBrandName; }
            set { if (OnPropertyChanging("MobilePhoneBrandName", value)) { _MobilePhoneBrandName = value; OnPropertyChanged("MobilePhoneBrandName"); } }
        }

        /// <summary>
        /// LIKE substring filter under selectOperation "MobileModel".
        /// </summary>
        private String _MobileModel;
        ///<summary>电话混合管型号</summary>
        [DisplayName("电话混合管型号")]
        [Description("电话混合管型号")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(12, "MobileModel", "电话混合管型号", null, "nvarchar(100)", 0, 0, true)]
        public virtual String MobileModel
        {
            get { return _MobileModel; }
            set { if (OnPropertyChanging("MobileModel", value)) { _MobileModel = value; OnPropertyChanged("MobileModel"); } }
        }

        /// <summary>
        /// Compared for equality as text under selectOperation "IPAddress", so a match needs the
        /// exact string form that was stored.
        /// </summary>
        private String _IPAddress;
        ///<summary>地址地址</summary>
        [DisplayName("地址地址")]
        [Description("地址地址")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(13, "IPAddress", "地址地址", null, "nvarchar(100)", 0, 0, true)]
        public virtual String IPAddress
        {
            get { return _IPAddress; }
            set { if (OnPropertyChanging("IPAddress", value)) { _IPAddress = value; OnPropertyChanged("IPAddress"); } }
        }

        /// <summary>
        /// Drives the default sort in Search (RecordTime DESC) and the date-range filter in
        /// SearchWhere. A field that has never been set holds DateTime.MinValue.
        /// </summary>
        private DateTime _RecordTime;
        ///<summary>计量时间</summary>
        [DisplayName("计量时间")]
        [Description("计量时间")]
        [DataObjectField(false, false, true, 3)]//datetime(23,3)
        [BindColumn(14, "RecordTime", "计量时间", null, "datetime", 3, 0, false)]
        public virtual DateTime RecordTime
        {
            get { return _RecordTime; }
            set { if (OnPropertyChanging("RecordTime", value)) { _RecordTime = value; OnPropertyChanged("RecordTime"); } }
        }

        /// <summary>
        /// Stored next to SDKVersionNumber; only the number text can be searched through
        /// SearchWhere.
        /// </summary>
        private Int64 _SDKVersionID;
        ///<summary>InnoDBfree:29696kB编译版本编号</summary>
        [DisplayName("InnoDBfree:29696kB编译版本编号")]
        [Description("InnoDBfree:29696kB编译版本编号")]
        [DataObjectField(false, false, true, 19)]//bigint(19)
        [BindColumn(15, "SDKVersionID", "InnoDBfree:29696kB编译版本编号", null, "bigint", 19, 0, false)]
        public virtual Int64 SDKVersionID
        {
            get { return _SDKVersionID; }
            set { if (OnPropertyChanging("SDKVersionID", value)) { _SDKVersionID = value; OnPropertyChanged("SDKVersionID"); } }
        }

        /// <summary>
        /// Exact text match under selectOperation "SDKVersionNumber". The length limit here is 50,
        /// not the 100 used by the other name columns.
        /// </summary>
        private String _SDKVersionNumber;
        ///<summary>SDK版本号</summary>
        [DisplayName("SDK版本号")]
        [Description("SDK版本号")]
        [DataObjectField(false, false, true, 50)]//nvarchar(50)
        [BindColumn(16, "SDKVersionNumber", "SDK版本号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SDKVersionNumber
        {
            get { return _SDKVersionNumber; }
            set { if (OnPropertyChanging("SDKVersionNumber", value)) { _SDKVersionNumber = value; OnPropertyChanged("SDKVersionNumber"); } }
        }

        /// <summary>
        /// Filtered from the SDKDisplayType argument of Search through SafeNumber; "-1" means no
        /// filter.
        /// </summary>
        private Int64 _ADTypeID;
        ///<summary>广告点胶阀门类型编号</summary>
        [DisplayName("广告点胶阀门类型编号")]
        [Description("广告点胶阀门类型编号")]
        [DataObjectField(false, false, true, 19)]//bigint(19)
        [BindColumn(17, "ADTypeID", "广告点胶阀门类型编号", null, "bigint", 19, 0, false)]
        public virtual Int64 ADTypeID
        {
            get { return _ADTypeID; }
            set { if (OnPropertyChanging("ADTypeID", value)) { _ADTypeID = value; OnPropertyChanged("ADTypeID"); } }
        }

        /// <summary>
        /// Name text paired with ADTypeID; no search condition reads it.
        /// </summary>
        private String _ADTypeName;
        ///<summary>广告点胶阀门类型角色名称</summary>
        [DisplayName("广告点胶阀门类型角色名称")]
        [Description("广告点胶阀门类型角色名称")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(18, "ADTypeName", "广告点胶阀门类型角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADTypeName
        {
            get { return _ADTypeName; }
            set { if (OnPropertyChanging("ADTypeName", value)) { _ADTypeName = value; OnPropertyChanged("ADTypeName"); } }
        }

        /// <summary>
        /// Filtered from the ShowType argument, with the same "-1" and SafeNumber handling as the
        /// other type filters.
        /// </summary>
        private Int64 _ShowTypeID;
        ///<summary>??????点胶阀门类型编号</summary>
        [DisplayName("??????点胶阀门类型编号")]
        [Description("??????点胶阀门类型编号")]
        [DataObjectField(false, false, true, 19)]//bigint(19)
        [BindColumn(19, "ShowTypeID", "??????点胶阀门类型编号", null, "bigint", 19, 0, false)]
        public virtual Int64 ShowTypeID
        {
            get { return _ShowTypeID; }
            set { if (OnPropertyChanging("ShowTypeID", value)) { _ShowTypeID = value; OnPropertyChanged("ShowTypeID"); } }
        }

        /// <summary>
        /// Name text paired with ShowTypeID; no filter reads it.
        /// </summary>
        private String _ShowTypeName;
        ///<summary>??????点胶阀门类型角色名称</summary>
        [DisplayName("??????点胶阀门类型角色名称")]
        [Description("??????点胶阀门类型角色名称")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(20, "ShowTypeName", "??????点胶阀门类型角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ShowTypeName
        {
            get { return _ShowTypeName; }
            set { if (OnPropertyChanging("ShowTypeName", value)) { _ShowTypeName = value; OnPropertyChanged("ShowTypeName"); } }
        }

        /// <summary>
        /// Filtered from the BillingType argument of Search; "-1" or an empty string leaves it out
        /// of the condition.
        /// </summary>
        private Int64 _BillTypeID;
        ///<summary>单据类型ID</summary>
        [DisplayName("单据类型ID")]
        [Description("单据类型ID")]
        [DataObjectField(false, false, true, 19)]//bigint(19)
        [BindColumn(21, "BillTypeID", "单据类型ID", null, "bigint", 19, 0, false)]
        public virtual Int64 BillTypeID
        {
            get { return _BillTypeID; }
            set { if (OnPropertyChanging("BillTypeID", value)) { _BillTypeID = value; OnPropertyChanged("BillTypeID"); } }
        }

        /// <summary>
        /// Name text kept with BillTypeID. The property name ends in IDName, and the indexer key
        /// must use that exact spelling.
        /// </summary>
        private String _BillTypeIDName;
        ///<summary>单据点胶阀门类型编号角色名称</summary>
        [DisplayName("单据点胶阀门类型编号角色名称")]
        [Description("单据点胶阀门类型编号角色名称")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(22, "BillTypeIDName", "单据点胶阀门类型编号角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String BillTypeIDName
        {
            get { return _BillTypeIDName; }
            set { if (OnPropertyChanging("BillTypeIDName", value)) { _BillTypeIDName = value; OnPropertyChanged("BillTypeIDName"); } }
        }

        /// <summary>
        /// Bound to the column ISPID. SearchWhere filters it from the MobileNetWorkType argument,
        /// so that argument must hold a number to match any rows.
        /// </summary>
        private Int64 _IsPid;
        ///<summary>运营商ID</summary>
        [DisplayName("运营商ID")]
        [Description("运营商ID")]
        [DataObjectField(false, false, true, 19)]//bigint(19)
        [BindColumn(23, "ISPID", "运营商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 IsPid
        {
            get { return _IsPid; }
            set { if (OnPropertyChanging("IsPid", value)) { _IsPid = value; OnPropertyChanged("IsPid"); } }
        }

        /// <summary>
        /// Name text kept with IsPid; no search reads it.
        /// </summary>
        private String _ISPName;
        ///<summary>完整运营商名称</summary>
        [DisplayName("完整运营商名称")]
        [Description("完整运营商名称")]
        [DataObjectField(false, false, true, 100)]//nvarchar(100)
        [BindColumn(24, "ISPName", "完整运营商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ISPName
        {
            get { return _ISPName; }
            set { if (OnPropertyChanging("ISPName", value)) { _ISPName = value; OnPropertyChanged("ISPName"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        public override Object this[String name]
        {
            // Returns the raw field for a known property name, boxing Int64 and DateTime values.
            // The string switch is case-sensitive, so "id" does not hit the ID case and falls
            // through to base[name].
            get
            {
                switch (name)
                {
                    case "ID" : return _ID;
                    case "OnlyKey" : return _OnlyKey;
                    case "OperaSystemID" : return _OperaSystemID;
                    case "OperaSystemName" : return _OperaSystemName;
                    case "ADPlatformProviderID" : return _ADPlatformProviderID;
                    case "ADPlatformProviderName" : return _ADPlatformProviderName;
                    case "Adid" : return _Adid;
                    case "ADName" : return _ADName;
                    case "ApplicationID" : return _ApplicationID;
                    case "MobilePhoneBrandID" : return _MobilePhoneBrandID;
                    case "MobilePhoneBrandName" : return _MobilePhoneBrandName;
                    case "MobileModel" : return _MobileModel;
                    case "IPAddress" : return _IPAddress;
                    case "RecordTime" : return _RecordTime;
                    case "SDKVersionID" : return _SDKVersionID;
                    case "SDKVersionNumber" : return _SDKVersionNumber;
                    case "ADTypeID" : return _ADTypeID;
                    case "ADTypeName" : return _ADTypeName;
                    case "ShowTypeID" : return _ShowTypeID;
                    case "ShowTypeName" : return _ShowTypeName;
                    case "BillTypeID" : return _BillTypeID;
                    case "BillTypeIDName" : return _BillTypeIDName;
                    case "IsPid" : return _IsPid;
                    case "ISPName" : return _ISPName;
                    // Any name not listed, including other casings of listed names, is handled by
                    // the base entity's indexer.
                    default: return base[name];
                }
            }
            // Writes the fields directly. Unlike the property setters, it skips OnPropertyChanging
            // and OnPropertyChanged, so a value set here raises no change event from this class.
            set
            {
                switch (name)
                {
                    // Convert.ToInt64 turns null into 0 and throws FormatException for text such
                    // as "abc", so a bad value stops the assignment instead of storing a default.
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    // Convert.ToString on a null object yields an empty string, so setting a text
                    // column to null through the indexer stores empty text.
                    case "OnlyKey" : _OnlyKey = Convert.ToString(value); break;
                    case "OperaSystemID" : _OperaSystemID = Convert.ToInt64(value); break;
                    case "OperaSystemName" : _OperaSystemName = Convert.ToString(value); break;
                    case "ADPlatformProviderID" : _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderName" : _ADPlatformProviderName = Convert.ToString(value); break;
                    case "Adid" : _Adid = Convert.ToInt64(value); break;
                    case "ADName" : _ADName = Convert.ToString(value); break;
                    case "ApplicationID" : _ApplicationID = Convert.ToInt64(value); break;
                    case "MobilePhoneBrandID" : _MobilePhoneBrandID = Convert.ToInt64(value); break;
                    case "MobilePhoneBrandName" : _MobilePhoneBrandName = Convert.ToString(value); break;
                    case "MobileModel" : _MobileModel = Convert.ToString(value); break;
                    case "IPAddress" : _IPAddress = Convert.ToString(value); break;
                    // Convert.ToDateTime maps null to DateTime.MinValue and parses strings with
                    // the current culture.
                    case "RecordTime" : _RecordTime = Convert.ToDateTime(value); break;
                    case "SDKVersionID" : _SDKVersionID = Convert.ToInt64(value); break;
                    case "SDKVersionNumber" : _SDKVersionNumber = Convert.ToString(value); break;
                    case "ADTypeID" : _ADTypeID = Convert.ToInt64(value); break;
                    case "ADTypeName" : _ADTypeName = Convert.ToString(value); break;
                    case "ShowTypeID" : _ShowTypeID = Convert.ToInt64(value); break;
                    case "ShowTypeName" : _ShowTypeName = Convert.ToString(value); break;
                    case "BillTypeID" : _BillTypeID = Convert.ToInt64(value); break;
                    case "BillTypeIDName" : _BillTypeIDName = Convert.ToString(value); break;
                    case "IsPid" : _IsPid = Convert.ToInt64(value); break;
                    case "ISPName" : _ISPName = Convert.ToString(value); break;
                    // Names outside this list go to the base indexer, which decides what happens
                    // to them.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得069.API.日志-点击日志字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves a column by name from the table metadata. Each static Field below is looked
            /// up once, when _ is first initialised; CheckOrderClause in ClickLog.Biz.cs treats a
            /// null result from the same lookup as an unknown column.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>创建时间</summary>
            public static readonly Field OnlyKey = FindByName("OnlyKey");

            ///<summary>创建者ID</summary>
            public static readonly Field OperaSystemID = FindByName("OperaSystemID");

            ///<summary>歌剧系统角色名称</summary>
            public static readonly Field OperaSystemName = FindByName("OperaSystemName");

            ///<summary>创建者名称</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            ///<summary>广告平台商登录名</summary>
            public static readonly Field ADPlatformProviderName = FindByName("ADPlatformProviderName");

            ///<summary>绑定广告</summary>
            public static readonly Field Adid = FindByName("Adid");

            ///<summary>广告名称</summary>
            public static readonly Field ADName = FindByName("ADName");

            ///<summary>自动ID1:为系统管理应用</summary>
            public static readonly Field ApplicationID = FindByName("ApplicationID");

            ///<summary>电话负责人联系电话操作品牌编号</summary>
            public static readonly Field MobilePhoneBrandID = FindByName("MobilePhoneBrandID");

            ///<summary>电话负责人联系电话操作品牌角色名称</summary>
            public static readonly Field MobilePhoneBrandName = FindByName("MobilePhoneBrandName");

            ///<summary>电话混合管型号</summary>
            public static readonly Field MobileModel = FindByName("MobileModel");

            ///<summary>地址地址</summary>
            public static readonly Field IPAddress = FindByName("IPAddress");

            ///<summary>计量时间</summary>
            public static readonly Field RecordTime = FindByName("RecordTime");

            ///<summary>InnoDBfree:29696kB编译版本编号</summary>
            public static readonly Field SDKVersionID = FindByName("SDKVersionID");

            ///<summary>SDK版本号</summary>
            public static readonly Field SDKVersionNumber = FindByName("SDKVersionNumber");

            ///<summary>广告点胶阀门类型编号</summary>
            public static readonly Field ADTypeID = FindByName("ADTypeID");

            ///<summary>广告点胶阀门类型角色名称</summary>
            public static readonly Field ADTypeName = FindByName("ADTypeName");

            ///<summary>??????点胶阀门类型编号</summary>
            public static readonly Field ShowTypeID = FindByName("ShowTypeID");

            ///<summary>??????点胶阀门类型角色名称</summary>
            public static readonly Field ShowTypeName = FindByName("ShowTypeName");

            ///<summary>单据类型ID</summary>
            public static readonly Field BillTypeID = FindByName("BillTypeID");

            ///<summary>单据点胶阀门类型编号角色名称</summary>
            public static readonly Field BillTypeIDName = FindByName("BillTypeIDName");

            ///<summary>运营商ID</summary>
            public static readonly Field IsPid = FindByName("IsPid");

            ///<summary>完整运营商名称</summary>
            public static readonly Field ISPName = FindByName("ISPName");
        }
        #endregion
    }
}
