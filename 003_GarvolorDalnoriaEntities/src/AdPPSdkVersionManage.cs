/*
 * Maps one row of the AdPPSdkVersionManage table on the MASPBiz SQL Server connection to an XCode
 * entity that records an ad platform provider's SDK version for a client system and interaction
 * mode, plus audit columns. Typed properties send writes through OnPropertyChanging and
 * OnPropertyChanged, while the string indexer reads and writes the same backing fields directly
 * for access by name. The nested _ class resolves each column's Field metadata once. Those Field
 * objects drive the dirty check in Valid and the lookups in FindByID and
 * FindAllByADPlatformProviderID, which pick a database query or the entity cache by row count.
 * ADPlatformProvider lazily loads the related provider from ADPlatformProviderID.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告平台商SDK版本管理</summary>
    [Serializable]
    [DataObject]
    [Description("广告平台商SDK版本管理")]
    [BindIndex("PK_ADPPSDKVERSIONMANAGE", true, "ID")]
    [BindTable("AdPPSdkVersionManage", Description = "广告平台商SDK版本管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AdPPSdkVersionManage : BaseDalnoriaEntity<AdPPSdkVersionManage>, IAdPPSdkVersionManage
    {
        #region 属性
        /// <summary>
        /// Backing field for the identity primary key: DataObjectField marks it as primary key,
        /// identity and not nullable, so the database assigns it on insert, and FindByID matches
        /// against it.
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
            // The store and the OnPropertyChanged notice run only when OnPropertyChanging returns
            // true, so a vetoed change leaves the field as it was; every property setter in this
            // class follows this same order.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Foreign key read by the ADPlatformProvider property and by
        /// FindAllByADPlatformProviderID; a value of 0 or less makes the lazy load skip the lookup
        /// and return whatever is cached, null by default.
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
        /// Nullable varchar(50) column per DataObjectField, kept as text beside
        /// ADPlatformProviderID; the two setters are independent, so nothing in this class keeps
        /// them in step.
        /// </summary>
        private String _ADPlatformProviderCode;
        /// <summary>平台商Code</summary>
        [DisplayName("平台商Code")]
        [Description("平台商Code")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(3, "ADPlatformProviderCode", "平台商Code", null, "varchar(50)", 0, 0, false)]
        public virtual String ADPlatformProviderCode
        {
            get { return _ADPlatformProviderCode; }
            set { if (OnPropertyChanging("ADPlatformProviderCode", value)) { _ADPlatformProviderCode = value; OnPropertyChanged("ADPlatformProviderCode"); } }
        }

        /// <summary>
        /// Provider name stored as nvarchar(100) text next to the provider ID rather than read from
        /// the ADPlatformProvider object, so it holds whatever was last assigned, independent of
        /// the provider record.
        /// </summary>
        private String _ADPlatformName;
        /// <summary>平台商名称</summary>
        [DisplayName("平台商名称")]
        [Description("平台商名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "ADPlatformName", "平台商名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String ADPlatformName
        {
            get { return _ADPlatformName; }
            set { if (OnPropertyChanging("ADPlatformName", value)) { _ADPlatformName = value; OnPropertyChanged("ADPlatformName"); } }
        }

        /// <summary>
        /// The version is text, so ordering it in SQL sorts by characters rather than by version
        /// number: "10.0" sorts before "9.0".
        /// </summary>
        private String _SDKVersionNumber;
        /// <summary>SDK版本号</summary>
        [DisplayName("SDK版本号")]
        [Description("SDK版本号")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(5, "SDKVersionNumber", "SDK版本号", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SDKVersionNumber
        {
            get { return _SDKVersionNumber; }
            set { if (OnPropertyChanging("SDKVersionNumber", value)) { _SDKVersionNumber = value; OnPropertyChanged("SDKVersionNumber"); } }
        }

        /// <summary>
        /// Integer client code; its setter does not touch ClientName, so a caller that changes
        /// Client must also set ClientName for the pair to agree.
        /// </summary>
        private Int32 _Client;
        /// <summary>系统（1：android 2：ios 3：wp）</summary>
        [DisplayName("系统1：android2：ios3：wp")]
        [Description("系统（1：android 2：ios 3：wp）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "Client", "系统（1：android 2：ios 3：wp）", null, "int", 10, 0, false)]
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
        [BindColumn(7, "ClientName", "系统名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ClientName
        {
            get { return _ClientName; }
            set { if (OnPropertyChanging("ClientName", value)) { _ClientName = value; OnPropertyChanged("ClientName"); } }
        }

        /// <summary>
        /// Held as nullable varchar(20) text, unlike the int Client; the indexer setter stores
        /// Convert.ToString of the value, so assigning the number 2 through this["InteractiveMode"]
        /// stores "2".
        /// </summary>
        private String _InteractiveMode;
        /// <summary>交互方式ID（1：打开网页 2：下载应用 4：打开全屏图片 5：打电话）</summary>
        [DisplayName("交互方式ID1：打开网页2：下载应用4：打开全屏图片5：打电话")]
        [Description("交互方式ID（1：打开网页 2：下载应用 4：打开全屏图片 5：打电话）")]
        [DataObjectField(false, false, true, 20)]
        [BindColumn(8, "InteractiveMode", "交互方式ID（1：打开网页 2：下载应用 4：打开全屏图片 5：打电话）", null, "varchar(20)", 0, 0, false)]
        public virtual String InteractiveMode
        {
            get { return _InteractiveMode; }
            set { if (OnPropertyChanging("InteractiveMode", value)) { _InteractiveMode = value; OnPropertyChanged("InteractiveMode"); } }
        }

        private String _InteractiveModeName;
        /// <summary>交互方式名称（1：打开网页 2：下载应用 4：打开全屏图片 5：打电话）</summary>
        [DisplayName("交互方式名称1：打开网页2：下载应用4：打开全屏图片5：打电话")]
        [Description("交互方式名称（1：打开网页 2：下载应用 4：打开全屏图片 5：打电话）")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(9, "InteractiveModeName", "交互方式名称（1：打开网页 2：下载应用 4：打开全屏图片 5：打电话）", null, "nvarchar(100)", 0, 0, true)]
        public virtual String InteractiveModeName
        {
            get { return _InteractiveModeName; }
            set { if (OnPropertyChanging("InteractiveModeName", value)) { _InteractiveModeName = value; OnPropertyChanged("InteractiveModeName"); } }
        }

        /// <summary>
        /// Boolean flag on a bit column; through the indexer, Convert.ToBoolean turns an int 1 into
        /// true but throws FormatException for the string "1", since only "True" or "False" text
        /// parses.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "IsEffective", "是否有效(0：无效 1：有效)", "0", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Independent of IsEffective; no code here derives one flag from the other.
        /// </summary>
        private Boolean _IsEnabled;
        /// <summary>是否启用(0：禁用 1：启用)</summary>
        [DisplayName("是否启用0：禁用1：启用")]
        [Description("是否启用(0：禁用 1：启用)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(11, "IsEnabled", "是否启用(0：禁用 1：启用)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEnabled
        {
            get { return _IsEnabled; }
            set { if (OnPropertyChanging("IsEnabled", value)) { _IsEnabled = value; OnPropertyChanged("IsEnabled"); } }
        }

        /// <summary>
        /// A DateTime cannot hold null even though the column is nullable, so an unset value is
        /// default(DateTime), that is DateTime.MinValue, until Valid fills it for a new row.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(12, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        /// <summary>
        /// Audit identifiers are varchar, and the matching ByName columns hold nvarchar(150)
        /// display text; Valid in this class fills none of them.
        /// </summary>
        private String _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(13, "CreatedBy", "创建者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(14, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Unlike CreatedOn, ModifiedOn is never filled by Valid in this class, on insert or on
        /// update.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(15, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private String _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(16, "ModifiedBy", "修改者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(17, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            // Matches the exact, case-sensitive column name and returns the raw backing field
            // without going through the property, so value types come back boxed; any other name,
            // such as "ADPlatformProvider", falls through to the base indexer.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "ADPlatformProviderCode": return _ADPlatformProviderCode;
                    case "ADPlatformName": return _ADPlatformName;
                    case "SDKVersionNumber": return _SDKVersionNumber;
                    case "Client": return _Client;
                    case "ClientName": return _ClientName;
                    case "InteractiveMode": return _InteractiveMode;
                    case "InteractiveModeName": return _InteractiveModeName;
                    case "IsEffective": return _IsEffective;
                    case "IsEnabled": return _IsEnabled;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    default: return base[name];
                }
            }
            // Writes backing fields directly through Convert, skipping OnPropertyChanging and
            // OnPropertyChanged, so no change notice fires. Null input follows Convert's rules: ID
            // becomes 0, string columns become String.Empty, dates become DateTime.MinValue. Text
            // that does not parse, such as "abc" for Client, throws FormatException.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderCode": _ADPlatformProviderCode = Convert.ToString(value); break;
                    case "ADPlatformName": _ADPlatformName = Convert.ToString(value); break;
                    case "SDKVersionNumber": _SDKVersionNumber = Convert.ToString(value); break;
                    case "Client": _Client = Convert.ToInt32(value); break;
                    case "ClientName": _ClientName = Convert.ToString(value); break;
                    case "InteractiveMode": _InteractiveMode = Convert.ToString(value); break;
                    case "InteractiveModeName": _InteractiveModeName = Convert.ToString(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "IsEnabled": _IsEnabled = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToString(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToString(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告平台商SDK版本管理字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            ///<summary>平台商Code</summary>
            public static readonly Field ADPlatformProviderCode = FindByName("ADPlatformProviderCode");

            ///<summary>平台商名称</summary>
            public static readonly Field ADPlatformName = FindByName("ADPlatformName");

            ///<summary>SDK版本号</summary>
            public static readonly Field SDKVersionNumber = FindByName("SDKVersionNumber");

            ///<summary>系统（1：android 2：ios 3：wp）</summary>
            public static readonly Field Client = FindByName("Client");

            ///<summary>系统名称</summary>
            public static readonly Field ClientName = FindByName("ClientName");

            ///<summary>交互方式ID（1：打开网页 2：下载应用 4：打开全屏图片 5：打电话）</summary>
            public static readonly Field InteractiveMode = FindByName("InteractiveMode");

            ///<summary>交互方式名称（1：打开网页 2：下载应用 4：打开全屏图片 5：打电话）</summary>
            public static readonly Field InteractiveModeName = FindByName("InteractiveModeName");

            ///<summary>是否有效(0：无效 1：有效)</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

            ///<summary>是否启用(0：禁用 1：启用)</summary>
            public static readonly Field IsEnabled = FindByName("IsEnabled");

            ///<summary>创建时间</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");

            ///<summary>创建者ID</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");

            ///<summary>创建者名称</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");

            ///<summary>修改时间</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            ///<summary>修改者ID</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            ///<summary>修改者名称</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Helper behind every Field above: the static initializers call it when _ is first
            /// used and read Meta.Table, so each Field is resolved once and then shared.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 对象操作
        /// <summary>验证数据，新建时未设置创建时间则取当前时间</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs before the creation-time default below is applied.
            base.Valid(isNew);

            // Acts only on new rows whose CreatedOn is not flagged in Dirtys: a new record with
            // CreatedOn unset gets DateTime.Now, while updates never touch it. Dirtys is indexed
            // here by the _.CreatedOn Field object.
            if (isNew && !Dirtys[_.CreatedOn]) CreatedOn = DateTime.Now;
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Cached related provider: NonSerialized keeps the field out of binary serialization, and
        /// XmlIgnore keeps the property out of XML output.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // The lookup runs only when nothing is cached, the foreign key is positive and the
                // "ADPlatformProvider" marker is absent from Dirtys. Setting the marker afterwards
                // means that even a null result is not queried again on later reads.
                if(_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Assigning replaces only the cached object and leaves ADPlatformProviderID unchanged.
            set { _ADPlatformProvider = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AdPPSdkVersionManage FindByID(Int64 id)
        {
            // Switches on table size: with 1000 or more rows it queries the database by ID, and
            // below that it searches the in-memory entity cache. For example, at 999 rows the
            // cache answers, and at 1000 a query runs.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告平台商ID查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AdPPSdkVersionManage> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same 1000-row threshold as FindByID and returns every row for the provider
            // ID, from the database at or above the threshold and from the cached entity list
            // below it.
            if (Meta.Count >= 1000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            else
                return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        private static String SearchWhere(String key)
        {
            // Starts an empty WHERE expression, and only a non-empty key adds conditions through
            // SearchWhereByKeys, so a null or empty key yields no conditions; the return relies on
            // the expression's conversion to String.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion
    }
}
