/*
 * Maps rows of the ShowLog table to an entity class that inherits its persistence from
 * BaseDalnoriaEntity and the XCode ORM. Each column has a typed property whose setter goes through
 * the base change-notification hooks, while the string indexer reads and writes the same backing
 * fields directly by name. The lookup methods choose between a database query and the in-memory
 * entity cache depending on how many rows the table holds. Search builds a WHERE string from
 * optional filter arguments, counts the matches to get the page count, then fetches one page
 * sorted by a validated order clause. The nested _ class supplies the Field objects that all these
 * queries use.
 */
using System;
using System.Text;
using System.Web;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.ComponentModel;
using System.Linq.Expressions;
using NewLife.Reflection;
using NewLife.Log;
using Garvolor.Framework.Common;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>068.API.日志-展示日志</summary>
    [Serializable]
    [DataObject]
    [Description("068.API.日志-展示日志")]
    [BindIndex("PK_SHOWLOG", true, "ID")]
    [BindIndex("IX_ShowLog_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ShowLog", Description = "068.API.日志-展示日志", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ShowLog : BaseDalnoriaEntity<ShowLog>, IShowLog
    {
        #region 属性
        /// <summary>
        /// Holds the lazily loaded provider. It is left out of binary serialization, so a
        /// deserialized copy starts with it null and the getter loads it again on demand.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // The lookup runs only when nothing is cached, the foreign key is positive, and no
                // earlier attempt has been recorded. An ID of 0 therefore never causes a query.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    // FindByID may return null when no provider has that ID. The next line records
                    // the attempt even then, so a missing provider is not queried again on every
                    // read.
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    // Uses the Dirtys dictionary as a "lookup done" flag under a key that is not a
                    // column name. While the flag is set, changing ADPlatformProviderID does not
                    // trigger a reload.
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            set
            {
                // Replaces only the cached object. ADPlatformProviderID and the Dirtys flag stay
                // as they were, so the stored foreign key does not follow this assignment.
                _ADPlatformProvider = value;
            }
        }
        /// <summary>
        /// Primary key filled by an auto-increment bigint column. FindByID looks rows up by this
        /// value, and Search uses it as a valid sort column.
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
            // Like every column property below, the setter first asks OnPropertyChanging. If that
            // returns false, the field keeps its old value and OnPropertyChanged is not raised, so
            // the base class can veto changes and track which columns are dirty.
            set
            {
                if (OnPropertyChanging("ID", value))
                {
                    _ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Searched by exact match, not LIKE, when selectOperation is "OnlyKey".
        /// </summary>
        private String _OnlyKey;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "OnlyKey", "创建时间", null, "nvarchar(100)", 0, 0, true)]
        public virtual String OnlyKey
        {
            get { return _OnlyKey; }
            set
            {
                if (OnPropertyChanging("OnlyKey", value))
                {
                    _OnlyKey = value;
                    OnPropertyChanged("OnlyKey");
                }
            }
        }
        /// <summary>
        /// Filtered by Search through its SDKSystemType argument, compared numerically.
        /// </summary>
        private Int64 _OperaSystemID;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "OperaSystemID", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 OperaSystemID
        {
            get { return _OperaSystemID; }
            set
            {
                if (OnPropertyChanging("OperaSystemID", value))
                {
                    _OperaSystemID = value;
                    OnPropertyChanged("OperaSystemID");
                }
            }
        }
        private String _OperaSystemName;
        /// <summary>歌剧系统角色名称</summary>
        [DisplayName("歌剧系统角色名称")]
        [Description("歌剧系统角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(4, "OperaSystemName", "歌剧系统角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String OperaSystemName
        {
            get { return _OperaSystemName; }
            set
            {
                if (OnPropertyChanging("OperaSystemName", value))
                {
                    _OperaSystemName = value;
                    OnPropertyChanged("OperaSystemName");
                }
            }
        }
        /// <summary>
        /// Foreign key to ADPlatformProvider. It is indexed by IX_ShowLog_ADPlatformProviderID, and
        /// FindAllByADPlatformProviderID queries on it.
        /// </summary>
        private Int64 _ADPlatformProviderID;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "ADPlatformProviderID", "创建者名称", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID
        {
            get { return _ADPlatformProviderID; }
            set
            {
                if (OnPropertyChanging("ADPlatformProviderID", value))
                {
                    _ADPlatformProviderID = value;
                    OnPropertyChanged("ADPlatformProviderID");
                }
            }
        }
        /// <summary>
        /// Matched with a contains LIKE pattern when selectOperation is "ADPlatformProviderName".
        /// </summary>
        private String _ADPlatformProviderName;
        /// <summary>广告平台商登录名</summary>
        [DisplayName("广告平台商登录名")]
        [Description("广告平台商登录名")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(6, "ADPlatformProviderName", "广告平台商登录名", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ADPlatformProviderName
        {
            get { return _ADPlatformProviderName; }
            set
            {
                if (OnPropertyChanging("ADPlatformProviderName", value))
                {
                    _ADPlatformProviderName = value;
                    OnPropertyChanged("ADPlatformProviderName");
                }
            }
        }
        /// <summary>
        /// The property is named Adid but is bound to the column "ADID". The indexer cases and the
        /// _ class both use the property spelling "Adid".
        /// </summary>
        private Int64 _Adid;
        /// <summary>绑定广告</summary>
        [DisplayName("绑定广告")]
        [Description("绑定广告")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(7, "ADID", "绑定广告", null, "bigint", 19, 0, false)]
        public virtual Int64 Adid
        {
            get { return _Adid; }
            set
            {
                if (OnPropertyChanging("Adid", value))
                {
                    _Adid = value;
                    OnPropertyChanged("Adid");
                }
            }
        }
        private String _ADName;
        /// <summary>广告名称</summary>
        [DisplayName("广告名称")]
        [Description("广告名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(8, "ADName", "广告名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ADName
        {
            get { return _ADName; }
            set
            {
                if (OnPropertyChanging("ADName", value))
                {
                    _ADName = value;
                    OnPropertyChanged("ADName");
                }
            }
        }
        /// <summary>
        /// Compared as a number when selectOperation is "ApplicationID". Text that does not parse
        /// becomes 0 through ToSqlNumber.
        /// </summary>
        private Int64 _ApplicationID;
        /// <summary>自动ID1:为系统管理应用</summary>
        [DisplayName("自动ID1:为系统管理应用")]
        [Description("自动ID1:为系统管理应用")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(9, "ApplicationID", "自动ID1:为系统管理应用", null, "bigint", 19, 0, false)]
        public virtual Int64 ApplicationID
        {
            get { return _ApplicationID; }
            set
            {
                if (OnPropertyChanging("ApplicationID", value))
                {
                    _ApplicationID = value;
                    OnPropertyChanged("ApplicationID");
                }
            }
        }
        private Int64 _MobilePhoneBrandID;
        /// <summary>电话负责人联系电话操作品牌编号</summary>
        [DisplayName("电话负责人联系电话操作品牌编号")]
        [Description("电话负责人联系电话操作品牌编号")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(10, "MobilePhoneBrandID", "电话负责人联系电话操作品牌编号", null, "bigint", 19, 0, false)]
        public virtual Int64 MobilePhoneBrandID
        {
            get { return _MobilePhoneBrandID; }
            set
            {
                if (OnPropertyChanging("MobilePhoneBrandID", value))
                {
                    _MobilePhoneBrandID = value;
                    OnPropertyChanged("MobilePhoneBrandID");
                }
            }
        }
        private String _MobilePhoneBrandName;
        /// <summary>电话负责人联系电话操作品牌角色名称</summary>
        [DisplayName("电话负责人联系电话操作品牌角色名称")]
        [Description("电话负责人联系电话操作品牌角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(11, "MobilePhoneBrandName", "电话负责人联系电话操作品牌角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String MobilePhoneBrandName
        {
            get { return _MobilePhoneBrandName; }
            set
            {
                if (OnPropertyChanging("MobilePhoneBrandName", value))
                {
                    _MobilePhoneBrandName = value;
                    OnPropertyChanged("MobilePhoneBrandName");
                }
            }
        }
        /// <summary>
        /// Matched with a contains LIKE pattern in Search, whereas IPAddress below is compared
        /// exactly.
        /// </summary>
        private String _MobileModel;
        /// <summary>电话混合管型号</summary>
        [DisplayName("电话混合管型号")]
        [Description("电话混合管型号")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(12, "MobileModel", "电话混合管型号", null, "nvarchar(100)", 0, 0, true)]
        public virtual String MobileModel
        {
            get { return _MobileModel; }
            set
            {
                if (OnPropertyChanging("MobileModel", value))
                {
                    _MobileModel = value;
                    OnPropertyChanged("MobileModel");
                }
            }
        }
        private String _IPAddress;
        /// <summary>地址地址</summary>
        [DisplayName("地址地址")]
        [Description("地址地址")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(13, "IPAddress", "地址地址", null, "nvarchar(100)", 0, 0, true)]
        public virtual String IPAddress
        {
            get { return _IPAddress; }
            set
            {
                if (OnPropertyChanging("IPAddress", value))
                {
                    _IPAddress = value;
                    OnPropertyChanged("IPAddress");
                }
            }
        }
        /// <summary>
        /// The time column for the date filters in SearchWhere, and the default sort (descending)
        /// when no valid order clause is given.
        /// </summary>
        private DateTime _RecordTime;
        /// <summary>计量时间</summary>
        [DisplayName("计量时间")]
        [Description("计量时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(14, "RecordTime", "计量时间", null, "datetime", 3, 0, false)]
        public virtual DateTime RecordTime
        {
            get { return _RecordTime; }
            set
            {
                if (OnPropertyChanging("RecordTime", value))
                {
                    _RecordTime = value;
                    OnPropertyChanged("RecordTime");
                }
            }
        }
        private Int64 _SDKVersionID;
        /// <summary>InnoDBfree:29696kB编译版本编号</summary>
        [DisplayName("InnoDBfree:29696kB编译版本编号")]
        [Description("InnoDBfree:29696kB编译版本编号")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(15, "SDKVersionID", "InnoDBfree:29696kB编译版本编号", null, "bigint", 19, 0, false)]
        public virtual Int64 SDKVersionID
        {
            get { return _SDKVersionID; }
            set
            {
                if (OnPropertyChanging("SDKVersionID", value))
                {
                    _SDKVersionID = value;
                    OnPropertyChanged("SDKVersionID");
                }
            }
        }
        /// <summary>
        /// Matched by exact string equality when selectOperation is "SDKVersionNumber", so partial
        /// version text finds nothing.
        /// </summary>
        private String _SDKVersionNumber;
        /// <summary>SDK版本号</summary>
        [DisplayName("SDK版本号")]
        [Description("SDK版本号")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(16, "SDKVersionNumber", "SDK版本号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SDKVersionNumber
        {
            get { return _SDKVersionNumber; }
            set
            {
                if (OnPropertyChanging("SDKVersionNumber", value))
                {
                    _SDKVersionNumber = value;
                    OnPropertyChanged("SDKVersionNumber");
                }
            }
        }
        /// <summary>
        /// Filtered by Search through its SDKDisplayType argument.
        /// </summary>
        private Int64 _ADTypeID;
        /// <summary>广告点胶阀门类型编号</summary>
        [DisplayName("广告点胶阀门类型编号")]
        [Description("广告点胶阀门类型编号")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(17, "ADTypeID", "广告点胶阀门类型编号", null, "bigint", 19, 0, false)]
        public virtual Int64 ADTypeID
        {
            get { return _ADTypeID; }
            set
            {
                if (OnPropertyChanging("ADTypeID", value))
                {
                    _ADTypeID = value;
                    OnPropertyChanged("ADTypeID");
                }
            }
        }
        private String _ADTypeName;
        /// <summary>广告点胶阀门类型角色名称</summary>
        [DisplayName("广告点胶阀门类型角色名称")]
        [Description("广告点胶阀门类型角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(18, "ADTypeName", "广告点胶阀门类型角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADTypeName
        {
            get { return _ADTypeName; }
            set
            {
                if (OnPropertyChanging("ADTypeName", value))
                {
                    _ADTypeName = value;
                    OnPropertyChanged("ADTypeName");
                }
            }
        }
        /// <summary>
        /// Filtered by Search through its ShowType argument.
        /// </summary>
        private Int64 _ShowTypeID;
        /// <summary>??????点胶阀门类型编号</summary>
        [DisplayName("??????点胶阀门类型编号")]
        [Description("??????点胶阀门类型编号")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(19, "ShowTypeID", "??????点胶阀门类型编号", null, "bigint", 19, 0, false)]
        public virtual Int64 ShowTypeID
        {
            get { return _ShowTypeID; }
            set
            {
                if (OnPropertyChanging("ShowTypeID", value))
                {
                    _ShowTypeID = value;
                    OnPropertyChanged("ShowTypeID");
                }
            }
        }
        private String _ShowTypeName;
        /// <summary>??????点胶阀门类型角色名称</summary>
        [DisplayName("??????点胶阀门类型角色名称")]
        [Description("??????点胶阀门类型角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(20, "ShowTypeName", "??????点胶阀门类型角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ShowTypeName
        {
            get { return _ShowTypeName; }
            set
            {
                if (OnPropertyChanging("ShowTypeName", value))
                {
                    _ShowTypeName = value;
                    OnPropertyChanged("ShowTypeName");
                }
            }
        }
        /// <summary>
        /// Filtered by Search through its BillingType argument.
        /// </summary>
        private Int64 _BillTypeID;
        /// <summary>单据类型ID</summary>
        [DisplayName("单据类型ID")]
        [Description("单据类型ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(21, "BillTypeID", "单据类型ID", null, "bigint", 19, 0, false)]
        public virtual Int64 BillTypeID
        {
            get { return _BillTypeID; }
            set
            {
                if (OnPropertyChanging("BillTypeID", value))
                {
                    _BillTypeID = value;
                    OnPropertyChanged("BillTypeID");
                }
            }
        }
        private String _BillTypeName;
        /// <summary>单据点胶阀门类型角色名称</summary>
        [DisplayName("单据点胶阀门类型角色名称")]
        [Description("单据点胶阀门类型角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(22, "BillTypeName", "单据点胶阀门类型角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String BillTypeName
        {
            get { return _BillTypeName; }
            set
            {
                if (OnPropertyChanging("BillTypeName", value))
                {
                    _BillTypeName = value;
                    OnPropertyChanged("BillTypeName");
                }
            }
        }
        /// <summary>
        /// Bound to the column "ISPID" and filtered by Search through its MobileNetWorkType
        /// argument. The indexer key is "IsPid".
        /// </summary>
        private Int64 _IsPid;
        /// <summary>运营商ID</summary>
        [DisplayName("运营商ID")]
        [Description("运营商ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(23, "ISPID", "运营商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 IsPid
        {
            get { return _IsPid; }
            set
            {
                if (OnPropertyChanging("IsPid", value))
                {
                    _IsPid = value;
                    OnPropertyChanged("IsPid");
                }
            }
        }
        private String _ISPName;
        /// <summary>完整运营商名称</summary>
        [DisplayName("完整运营商名称")]
        [Description("完整运营商名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(24, "ISPName", "完整运营商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ISPName
        {
            get { return _ISPName; }
            set
            {
                if (OnPropertyChanging("ISPName", value))
                {
                    _ISPName = value;
                    OnPropertyChanged("ISPName");
                }
            }
        }
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Keys are property names, matched with case-sensitive string comparison. Any name
                // not listed here, including one spelled in another case, falls through to the
                // base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "OnlyKey": return _OnlyKey;
                    case "OperaSystemID": return _OperaSystemID;
                    case "OperaSystemName": return _OperaSystemName;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "ADPlatformProviderName": return _ADPlatformProviderName;
                    case "Adid": return _Adid;
                    case "ADName": return _ADName;
                    case "ApplicationID": return _ApplicationID;
                    case "MobilePhoneBrandID": return _MobilePhoneBrandID;
                    case "MobilePhoneBrandName": return _MobilePhoneBrandName;
                    case "MobileModel": return _MobileModel;
                    case "IPAddress": return _IPAddress;
                    case "RecordTime": return _RecordTime;
                    case "SDKVersionID": return _SDKVersionID;
                    case "SDKVersionNumber": return _SDKVersionNumber;
                    case "ADTypeID": return _ADTypeID;
                    case "ADTypeName": return _ADTypeName;
                    case "ShowTypeID": return _ShowTypeID;
                    case "ShowTypeName": return _ShowTypeName;
                    case "BillTypeID": return _BillTypeID;
                    case "BillTypeName": return _BillTypeName;
                    case "IsPid": return _IsPid;
                    case "ISPName": return _ISPName;
                    // Lets the base class resolve names that are not columns of this table.
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly and skips OnPropertyChanging and
                // OnPropertyChanged, so changes made here do not pass through the property
                // setters' notification path. This is the route an ORM loader would use to fill a
                // row.
                switch (name)
                {
                    // Convert.ToInt64 maps a null value to 0. A non-numeric string throws
                    // FormatException, and a value outside the Int64 range throws
                    // OverflowException.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    // Convert.ToString with a null object returns String.Empty, not null, so a
                    // null written through the indexer is stored as an empty string.
                    case "OnlyKey": _OnlyKey = Convert.ToString(value); break;
                    case "OperaSystemID": _OperaSystemID = Convert.ToInt64(value); break;
                    case "OperaSystemName": _OperaSystemName = Convert.ToString(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderName": _ADPlatformProviderName = Convert.ToString(value); break;
                    case "Adid": _Adid = Convert.ToInt64(value); break;
                    case "ADName": _ADName = Convert.ToString(value); break;
                    case "ApplicationID": _ApplicationID = Convert.ToInt64(value); break;
                    case "MobilePhoneBrandID": _MobilePhoneBrandID = Convert.ToInt64(value); break;
                    case "MobilePhoneBrandName": _MobilePhoneBrandName = Convert.ToString(value); break;
                    case "MobileModel": _MobileModel = Convert.ToString(value); break;
                    case "IPAddress": _IPAddress = Convert.ToString(value); break;
                    // A null value becomes DateTime.MinValue. A string that cannot be parsed as a
                    // date throws FormatException.
                    case "RecordTime": _RecordTime = Convert.ToDateTime(value); break;
                    case "SDKVersionID": _SDKVersionID = Convert.ToInt64(value); break;
                    case "SDKVersionNumber": _SDKVersionNumber = Convert.ToString(value); break;
                    case "ADTypeID": _ADTypeID = Convert.ToInt64(value); break;
                    case "ADTypeName": _ADTypeName = Convert.ToString(value); break;
                    case "ShowTypeID": _ShowTypeID = Convert.ToInt64(value); break;
                    case "ShowTypeName": _ShowTypeName = Convert.ToString(value); break;
                    case "BillTypeID": _BillTypeID = Convert.ToInt64(value); break;
                    case "BillTypeName": _BillTypeName = Convert.ToString(value); break;
                    case "IsPid": _IsPid = Convert.ToInt64(value); break;
                    case "ISPName": _ISPName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID(自增列)查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ShowLog FindByID(Int64 id)
        {
            // Above 5000 rows the query goes to the database. At or below that, the whole table is
            // assumed to fit in the entity cache and is searched there. For example, a count of
            // 4000 searches Meta.Cache.Entities, and 6000 issues a query.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商编号查找</summary>
        /// <param name="adplatformproviderid">广告平台商编号</param>
        /// <returns>实体对象列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ShowLog> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 5000-row threshold as FindByID. Below it, the filter runs over the
            // cached list instead of issuing SQL.
            if (Meta.Count > 5000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// Marked as the default select method, so data-source controls that read DataObjectMethod
        /// attributes pick this one. pageIndex is 1-based.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<ShowLog> Search(string SDKSystemType, string MobileNetWorkType, string SDKDisplayType, string ShowType, string BillingType, string selectOperation, string txtSearchWhere, string txtOperationTimeStart, string txtOperationTimeEnd, string orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<ShowLog> list = new EntityList<ShowLog>();
            try
            {
                // CheckOrderClause returns either the same text or null, so a clause that fails
                // validation is discarded as a whole, not partly kept.
                if (!String.IsNullOrEmpty(orderClause))
                {
                    orderClause = CheckOrderClause(orderClause);
                }
                if (String.IsNullOrEmpty(orderClause))
                {
                    // This fallback covers both a missing clause and a rejected one, so the page
                    // order is always defined.
                    orderClause = _.RecordTime + " DESC";
                }
                // The count uses the same filter arguments as the fetch below, so the page count
                // matches the data. It is assigned before the page query runs, so it keeps its new
                // value even if that query throws.
                totalPageCount = GetPageCount(SearchCount(SDKSystemType, MobileNetWorkType, SDKDisplayType, ShowType, BillingType, selectOperation, txtSearchWhere, txtOperationTimeStart, txtOperationTimeEnd, null, 0, 0), pageSize);
                // The start row is (pageIndex - 1) * pageSize. For example, pageIndex 3 with
                // pageSize 20 skips 40 rows and returns rows 41 to 60 in sort order.
                list = FindAll(SearchWhere(SDKSystemType, MobileNetWorkType, SDKDisplayType, ShowType, BillingType, selectOperation, txtSearchWhere, txtOperationTimeStart, txtOperationTimeEnd), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // Replaces a null result with an empty list, so callers can enumerate the result
                // without a null check.
                if (list == null)
                {
                    list = new EntityList<ShowLog>();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// Counts every row matching the filter. The orderClause, startRowIndex and maximumRows
        /// arguments are accepted but not passed on: FindCount always receives null and zeros.
        /// </summary>
        public static int SearchCount(string SDKSystemType, string MobileNetWorkType, string SDKDisplayType, string ShowType, string BillingType, string selectOperation, string txtSearchWhere, string txtOperationTimeStart, string txtOperationTimeEnd, string orderClause, int startRowIndex, int maximumRows)
        {
            return FindCount(SearchWhere(SDKSystemType, MobileNetWorkType, SDKDisplayType, ShowType, BillingType, selectOperation, txtSearchWhere, txtOperationTimeStart, txtOperationTimeEnd), null, null, 0, 0);
        }

        private static String SearchWhere(string SDKSystemType, string MobileNetWorkType, string SDKDisplayType, string ShowType, string BillingType, string selectOperation, string txtSearchWhere, string txtOperationTimeStart, string txtOperationTimeEnd)
        {
            // The clause starts with "1=1" so that each filter below can append " AND ..." whether
            // or not any filter came before it. With no filters, the result is just "1=1" and
            // matches all rows.
            StringBuilder sb = new StringBuilder();
            sb.Append(" 1=1");
            // With both bounds, BETWEEN is used, and the end date is moved forward one day so rows
            // later on the end day are included. Because BETWEEN is inclusive, the upper bound
            // itself is included too.
            if (!string.IsNullOrEmpty(txtOperationTimeStart) && !string.IsNullOrEmpty(txtOperationTimeEnd))
            {
                sb.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", _.RecordTime, FormatDateTime(txtOperationTimeStart.SafeCastDateTime()), FormatDateTime(txtOperationTimeEnd.SafeCastDateTime().AddDays(1)));
            }
            else if (!string.IsNullOrEmpty(txtOperationTimeStart))
            {
                // A start bound alone gives an open-ended range from that moment on.
                sb.AppendFormat(" AND {0}>='{1}'", _.RecordTime, FormatDateTime(txtOperationTimeStart.SafeCastDateTime()));
            }
            else if (!string.IsNullOrEmpty(txtOperationTimeEnd))
            {
                // An end bound alone also adds one day. A row stamped during the given end day
                // therefore passes, because its time is below the end date plus one day.
                sb.AppendFormat(" AND {0}<='{1}'", _.RecordTime, FormatDateTime(txtOperationTimeEnd.SafeCastDateTime().AddDays(1)));
            }
            // Empty and "-1" both mean "no filter" for this and the four type filters that follow.
            // Any other text is turned into a number, so non-numeric text filters on value 0.
            if (!string.IsNullOrEmpty(SDKSystemType))
            {
                if (!SDKSystemType.Equals("-1"))
                {
                    // The SDKSystemType argument is compared with the OperaSystemID column.
                    sb.AppendFormat(" AND {0}={1}", _.OperaSystemID, ToSqlNumber(SDKSystemType));
                }
            }
            if (!string.IsNullOrEmpty(SDKDisplayType))
            {
                if (!SDKDisplayType.Equals("-1"))
                {
                    // The SDKDisplayType argument is compared with the ADTypeID column.
                    sb.AppendFormat(" AND {0}={1}", _.ADTypeID, ToSqlNumber(SDKDisplayType));
                }
            }
            if (!string.IsNullOrEmpty(ShowType))
            {
                if (!ShowType.Equals("-1"))
                {
                    sb.AppendFormat(" AND {0}={1}", _.ShowTypeID, ToSqlNumber(ShowType));
                }
            }
            if (!string.IsNullOrEmpty(BillingType))
            {
                if (!BillingType.Equals("-1"))
                {
                    sb.AppendFormat(" AND {0}={1}", _.BillTypeID, ToSqlNumber(BillingType));
                }
            }
            // The MobileNetWorkType argument is compared with the IsPid column, bound to "ISPID".
            if (!string.IsNullOrEmpty(MobileNetWorkType))
            {
                if (!MobileNetWorkType.Equals("-1"))
                {
                    sb.AppendFormat(" AND {0}={1}", _.IsPid, ToSqlNumber(MobileNetWorkType));
                }
            }
            // selectOperation picks the column that the free-text txtSearchWhere is applied to. A
            // value not listed in the switch adds no condition, so txtSearchWhere is then ignored.
            if (!string.IsNullOrEmpty(selectOperation) && !selectOperation.Equals("-1"))
            {
                switch (selectOperation)
                {
                    case "OnlyKey":
                        // String filters wrap the text in single quotes after passing it through
                        // SafeSql. Exact-match cases use '=', while name and model cases use LIKE
                        // '%text%' to find the text anywhere in the column.
                        sb.AppendFormat(" AND {0} = '{1}'", _.OnlyKey, SafeSql(txtSearchWhere));
                        break;

                    case "ADPlatformProviderName":
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.ADPlatformProviderName, SafeSql(txtSearchWhere));
                        break;

                    case "Adid":
                        // Numeric cases are written without quotes, and unparsable text becomes 0.
                        // For example, "12a" produces "= 0".
                        sb.AppendFormat(" AND {0} = {1}", _.Adid, ToSqlNumber(txtSearchWhere));
                        break;

                    case "ADName":
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.ADName, SafeSql(txtSearchWhere));
                        break;

                    case "ApplicationID":
                        sb.AppendFormat(" AND {0} = {1}", _.ApplicationID, ToSqlNumber(txtSearchWhere));
                        break;

                    case "MobilePhoneBrandName":
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.MobilePhoneBrandName, SafeSql(txtSearchWhere));
                        break;

                    case "MobileModel":
                        sb.AppendFormat(" AND {0} LIKE '%{1}%'", _.MobileModel, SafeSql(txtSearchWhere));
                        break;

                    case "IPAddress":
                        sb.AppendFormat(" AND {0} = '{1}'", _.IPAddress, SafeSql(txtSearchWhere));
                        break;

                    case "SDKVersionNumber":
                        sb.AppendFormat(" AND {0} = '{1}'", _.SDKVersionNumber, SafeSql(txtSearchWhere));
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Validates a comma-separated sort list. Every item must be a known field name, optionally
        /// in square brackets, followed by at most one ASC or DESC in any letter case. For example,
        /// "RecordTime DESC, [ID]" passes.
        /// </summary>
        private static String CheckOrderClause(String orderClause)
        {
            foreach (String item in orderClause.Split(','))
            {
                // Splits on spaces and tabs, dropping empty entries, so several blanks between the
                // name and the direction still count as two parts.
                String[] parts = item.Trim().Split(new Char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // An empty item, as in "ID," or ",ID", and an item with three or more words, such
                // as "ID DESC extra", both reject the whole clause.
                if (parts.Length < 1 || parts.Length > 2) return null;
                // Brackets are stripped only for the lookup. The text returned on success is the
                // caller's original clause, brackets included.
                if (Meta.Table.FindByName(parts[0].Trim('[', ']')) == null) return null;
                if (parts.Length == 2 && !parts[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return null;
            }
            return orderClause;
        }

        /// <summary>
        /// Turns a filter value into a number that can go into the SQL without quotes. Null, empty,
        /// non-numeric and out-of-range input all leave TryParse's result at 0, so this never
        /// throws.
        /// </summary>
        private static Int64 ToSqlNumber(String value)
        {
            Int64 number;
            Int64.TryParse(value, out number);
            return number;
        }
        #endregion

        #region 字段名
        /// <summary>取得展示日志字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves a name against the table metadata. Each field below is looked up once, when
            /// the nested class is first used, and then reused by every query.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            public static readonly Field ID = FindByName("ID");
            public static readonly Field OnlyKey = FindByName("OnlyKey");
            public static readonly Field OperaSystemID = FindByName("OperaSystemID");
            public static readonly Field OperaSystemName = FindByName("OperaSystemName");
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");
            public static readonly Field ADPlatformProviderName = FindByName("ADPlatformProviderName");
            /// <summary>
            /// Looks up "Adid" (the property spelling) rather than the bound column name "ADID".
            /// </summary>
            public static readonly Field Adid = FindByName("Adid");
            public static readonly Field ADName = FindByName("ADName");
            public static readonly Field ApplicationID = FindByName("ApplicationID");
            public static readonly Field MobilePhoneBrandID = FindByName("MobilePhoneBrandID");
            public static readonly Field MobilePhoneBrandName = FindByName("MobilePhoneBrandName");
            public static readonly Field MobileModel = FindByName("MobileModel");
            public static readonly Field IPAddress = FindByName("IPAddress");
            public static readonly Field RecordTime = FindByName("RecordTime");
            public static readonly Field SDKVersionID = FindByName("SDKVersionID");
            public static readonly Field SDKVersionNumber = FindByName("SDKVersionNumber");
            public static readonly Field ADTypeID = FindByName("ADTypeID");
            public static readonly Field ADTypeName = FindByName("ADTypeName");
            public static readonly Field ShowTypeID = FindByName("ShowTypeID");
            public static readonly Field ShowTypeName = FindByName("ShowTypeName");
            public static readonly Field BillTypeID = FindByName("BillTypeID");
            public static readonly Field BillTypeName = FindByName("BillTypeName");
            /// <summary>
            /// Looks up "IsPid" (the property spelling) rather than the bound column name "ISPID".
            /// SearchWhere uses this field for the MobileNetWorkType filter.
            /// </summary>
            public static readonly Field IsPid = FindByName("IsPid");
            public static readonly Field ISPName = FindByName("ISPName");
        }
        #endregion
    }
}
