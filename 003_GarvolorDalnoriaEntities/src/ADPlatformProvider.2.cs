/*
 * Maps one row of the ADPlatformProvider table onto the XCode entity class. It has forty private
 * backing fields, each exposed through a virtual property whose BindColumn and DataObjectField
 * attributes give the column's name, order, SQL type, length and nullability. Every property
 * setter passes through OnPropertyChanging and OnPropertyChanged, so the entity base can refuse a
 * value and learn which columns changed. The string indexer reads and writes the same backing
 * fields by column name without those notifications. The nested _ class resolves each column's
 * Field metadata once for use in queries. The sixteen NonSerialized relation fields at the top
 * hold caches that the navigation properties in the other part of the class fill on first read and
 * that OnDelete reads to cascade deletes.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告平台商管理</summary>
    public partial class ADPlatformProvider
    {
        #region 关联字段

        /// <summary>
        /// Cache for the account-manager User that the User property looks up from UserID.
        /// NonSerialized keeps it out of binary serialization, as with the lists below, so a
        /// deserialized copy starts with these caches null.
        /// </summary>
        [NonSerialized]
        private User _User;
        /// <summary>
        /// Cached child list of contract-price rows whose provider ID equals this entity's ID. It
        /// is filled on first read by the matching navigation property, and OnDelete deletes
        /// whatever list it holds at that moment.
        /// </summary>
        [NonSerialized]
        private EntityList<ADPlatformProviderContractPrice> _ADPlatformProviderContractPrices;
        /// <summary>
        /// Cached detail rows for this provider, filled lazily from ID; an assigned list replaces
        /// the cache as it is.
        /// </summary>
        [NonSerialized]
        private EntityList<ADPlatformProviderDetail> _ADPlatformProviderDetails;
        /// <summary>
        /// Cached statistics rows for this provider; like the other lists, it stays null until read
        /// through its property while ID is above 0.
        /// </summary>
        [NonSerialized]
        private EntityList<ADPPAPPSDKStatistics> _ADPPAPPSDKStatisticss;
        [NonSerialized]
        private EntityList<ADPPAPPStatistics> _ADPPAPPStatisticss;
        [NonSerialized]
        private EntityList<ADPPDataOverview> _ADPPDataOverviews;
        [NonSerialized]
        private EntityList<ADPPReceivable> _ADPPReceivables;
        /// <summary>
        /// Cached SDK rows for this provider, loaded by Adppsdk.FindAllByADPlatformProviderID when
        /// first read.
        /// </summary>
        [NonSerialized]
        private EntityList<Adppsdk> _Adppsdks;
        [NonSerialized]
        private EntityList<ADPPSDKAPPStatistics> _ADPPSDKAPPStatisticss;
        [NonSerialized]
        private EntityList<ADPPSDKDataAnalysis> _ADPPSDKDataAnalysiss;
        [NonSerialized]
        private EntityList<ADPPSDKStatistics> _ADPPSDKStatisticss;
        /// <summary>
        /// Cached request-log rows for this provider. Along with the click, login, operation and
        /// show logs below, it is included in the cascade delete.
        /// </summary>
        [NonSerialized]
        private EntityList<ApiRequestLog> _ApiRequestLogs;
        [NonSerialized]
        private EntityList<ClickLog> _ClickLogs;
        [NonSerialized]
        private EntityList<MASLoginLog> _MASLoginLogs;
        [NonSerialized]
        private EntityList<MASOperationLog> _MASOperationLogs;
        [NonSerialized]
        private EntityList<ShowLog> _ShowLogs;

        #endregion

        #region 属性

        /// <summary>
        /// Primary key. DataObjectField(true, true, false, 19) marks it as key, identity and
        /// non-null, so the database assigns it on insert. While it is still 0, the navigation
        /// properties treat the entity as unsaved and load nothing.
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
            // Setter pattern used by every column property in this file. OnPropertyChanging may
            // refuse the value, and then the field keeps its old value and OnPropertyChanged is
            // not raised. On acceptance the field is written first, so handlers of
            // OnPropertyChanged already see the new value.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// Login e-mail of up to 150 Unicode characters, non-null. It is the column filtered by the
        /// "LoginEmail" option of SearchWhere and one half of the pair matched by the two-argument
        /// CheckValueIsExist.
        /// </summary>
        private String _LoginEmail;
        /// <summary>登录账号邮箱</summary>
        [DisplayName("登录账号邮箱")]
        [Description("登录账号邮箱")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(2, "LoginEmail", "登录账号邮箱", null, "nvarchar(150)", 0, 0, true)]
        public virtual String LoginEmail
        {
            get { return _LoginEmail; }
            set { if (OnPropertyChanging("LoginEmail", value)) { _LoginEmail = value; OnPropertyChanged("LoginEmail"); } }
        }

        /// <summary>
        /// Password column, nvarchar(300) and non-null per DataObjectField. The property only
        /// stores and returns the string it is given.
        /// </summary>
        private String _LoginPassword;
        /// <summary>密码</summary>
        [DisplayName("密码")]
        [Description("密码")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(3, "LoginPassword", "密码", null, "nvarchar(300)", 0, 0, true)]
        public virtual String LoginPassword
        {
            get { return _LoginPassword; }
            set { if (OnPropertyChanging("LoginPassword", value)) { _LoginPassword = value; OnPropertyChanged("LoginPassword"); } }
        }

        /// <summary>
        /// Non-null company name of up to 100 characters. The "CompanyName" option of SearchWhere
        /// matches it by substring.
        /// </summary>
        private String _CompanyName;
        /// <summary>公司名称</summary>
        [DisplayName("公司名称")]
        [Description("公司名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "CompanyName", "公司名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CompanyName
        {
            get { return _CompanyName; }
            set { if (OnPropertyChanging("CompanyName", value)) { _CompanyName = value; OnPropertyChanged("CompanyName"); } }
        }

        /// <summary>
        /// Platform name, matched together with LoginEmail by the two-argument CheckValueIsExist. A
        /// lookup therefore distinguishes the same e-mail registered under different platform
        /// names.
        /// </summary>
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
        /// Platform URL, non-null, limited to 300 characters by both DataObjectField and the
        /// nvarchar(300) type.
        /// </summary>
        private String _ADPlatformUrl;
        /// <summary>广告平台URL</summary>
        [DisplayName("广告平台URL")]
        [Description("广告平台URL")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(6, "ADPlatformUrl", "广告平台URL", null, "nvarchar(300)", 0, 0, true)]
        public virtual String ADPlatformUrl
        {
            get { return _ADPlatformUrl; }
            set { if (OnPropertyChanging("ADPlatformUrl", value)) { _ADPlatformUrl = value; OnPropertyChanged("ADPlatformUrl"); } }
        }

        /// <summary>
        /// Holds a path to the uploaded licence file, not the file itself. The column is non-null,
        /// so a value must be supplied before insert.
        /// </summary>
        private String _BusinessLicenseUrl;
        /// <summary>营业执照或机构代码证文件路径</summary>
        [DisplayName("营业执照或机构代码证文件路径")]
        [Description("营业执照或机构代码证文件路径")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(7, "BusinessLicenseUrl", "营业执照或机构代码证文件路径", null, "nvarchar(300)", 0, 0, true)]
        public virtual String BusinessLicenseUrl
        {
            get { return _BusinessLicenseUrl; }
            set { if (OnPropertyChanging("BusinessLicenseUrl", value)) { _BusinessLicenseUrl = value; OnPropertyChanged("BusinessLicenseUrl"); } }
        }

        /// <summary>
        /// DataObjectField's third argument is true here, so this column and the contact columns
        /// Mobile, Tel, Fax, PostCode and Website may be null in the database, unlike the required
        /// columns above.
        /// </summary>
        private String _CompanyAddress;
        /// <summary>公司地址</summary>
        [DisplayName("公司地址")]
        [Description("公司地址")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(8, "CompanyAddress", "公司地址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String CompanyAddress
        {
            get { return _CompanyAddress; }
            set { if (OnPropertyChanging("CompanyAddress", value)) { _CompanyAddress = value; OnPropertyChanged("CompanyAddress"); } }
        }

        /// <summary>
        /// Responsible person's name, at most 50 characters and required. The
        /// "ResponsibilityPersonal" option of SearchWhere matches it by substring.
        /// </summary>
        private String _ResponsibilityPersonal;
        /// <summary>公告时间负责人姓名</summary>
        [DisplayName("公告时间负责人姓名")]
        [Description("公告时间负责人姓名")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(9, "ResponsibilityPersonal", "公告时间负责人姓名", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ResponsibilityPersonal
        {
            get { return _ResponsibilityPersonal; }
            set { if (OnPropertyChanging("ResponsibilityPersonal", value)) { _ResponsibilityPersonal = value; OnPropertyChanged("ResponsibilityPersonal"); } }
        }

        /// <summary>
        /// Path to the responsible person's ID document file; required, up to 300 characters.
        /// </summary>
        private String _IDCardsUrl;
        /// <summary>负责人身份证文件路径</summary>
        [DisplayName("负责人身份证文件路径")]
        [Description("负责人身份证文件路径")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(10, "IDCardsUrl", "负责人身份证文件路径", null, "nvarchar(300)", 0, 0, true)]
        public virtual String IDCardsUrl
        {
            get { return _IDCardsUrl; }
            set { if (OnPropertyChanging("IDCardsUrl", value)) { _IDCardsUrl = value; OnPropertyChanged("IDCardsUrl"); } }
        }

        /// <summary>
        /// Nullable mobile number, stored as text of up to 100 characters, so no numeric format is
        /// enforced here.
        /// </summary>
        private String _Mobile;
        /// <summary>手机号码</summary>
        [DisplayName("手机号码")]
        [Description("手机号码")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(11, "Mobile", "手机号码", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Mobile
        {
            get { return _Mobile; }
            set { if (OnPropertyChanging("Mobile", value)) { _Mobile = value; OnPropertyChanged("Mobile"); } }
        }

        /// <summary>
        /// Nullable landline number, stored as free text.
        /// </summary>
        private String _Tel;
        /// <summary>固定电话</summary>
        [DisplayName("固定电话")]
        [Description("固定电话")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(12, "Tel", "固定电话", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Tel
        {
            get { return _Tel; }
            set { if (OnPropertyChanging("Tel", value)) { _Tel = value; OnPropertyChanged("Tel"); } }
        }

        private String _Fax;
        /// <summary>传真</summary>
        [DisplayName("传真")]
        [Description("传真")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(13, "Fax", "传真", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Fax
        {
            get { return _Fax; }
            set { if (OnPropertyChanging("Fax", value)) { _Fax = value; OnPropertyChanged("Fax"); } }
        }

        /// <summary>
        /// Postal code held as nvarchar(100) text; the property applies no format check.
        /// </summary>
        private String _PostCode;
        /// <summary>邮编</summary>
        [DisplayName("邮编")]
        [Description("邮编")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(14, "PostCode", "邮编", null, "nvarchar(100)", 0, 0, true)]
        public virtual String PostCode
        {
            get { return _PostCode; }
            set { if (OnPropertyChanging("PostCode", value)) { _PostCode = value; OnPropertyChanged("PostCode"); } }
        }

        /// <summary>
        /// Nullable company website address, up to 300 characters.
        /// </summary>
        private String _Website;
        /// <summary>公司网址</summary>
        [DisplayName("公司网址")]
        [Description("公司网址")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(15, "Website", "公司网址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String Website
        {
            get { return _Website; }
            set { if (OnPropertyChanging("Website", value)) { _Website = value; OnPropertyChanged("Website"); } }
        }

        /// <summary>
        /// Non-null registration date. Search sorts by this column descending whenever the caller's
        /// order clause is missing or rejected, so the newest registrations come first by default.
        /// </summary>
        private DateTime _RegisterDate;
        /// <summary>注册日期</summary>
        [DisplayName("注册日期")]
        [Description("注册日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "RegisterDate", "注册日期", null, "datetime", 3, 0, false)]
        public virtual DateTime RegisterDate
        {
            get { return _RegisterDate; }
            set { if (OnPropertyChanging("RegisterDate", value)) { _RegisterDate = value; OnPropertyChanged("RegisterDate"); } }
        }

        /// <summary>
        /// Login counter with column default 0, given as the fourth BindColumn argument. The
        /// property stores whatever Int32 it is given.
        /// </summary>
        private Int32 _LoginNum;
        /// <summary>登录次数</summary>
        [DisplayName("登录次数")]
        [Description("登录次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "LoginNum", "登录次数", "0", "int", 10, 0, false)]
        public virtual Int32 LoginNum
        {
            get { return _LoginNum; }
            set { if (OnPropertyChanging("LoginNum", value)) { _LoginNum = value; OnPropertyChanged("LoginNum"); } }
        }

        /// <summary>
        /// Nullable text column holding the previous login address. It pairs with LastLoginTtime,
        /// just as CurrentLoginIP pairs with CurrentLoginTime.
        /// </summary>
        private String _LastIP;
        /// <summary>上次登录IP</summary>
        [DisplayName("上次登录IP")]
        [Description("上次登录IP")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(18, "LastIP", "上次登录IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String LastIP
        {
            get { return _LastIP; }
            set { if (OnPropertyChanging("LastIP", value)) { _LastIP = value; OnPropertyChanged("LastIP"); } }
        }

        /// <summary>
        /// The name LastLoginTtime is spelled the same way in BindColumn, the indexer and the _
        /// class. Renaming it means changing all three together with the database column. The
        /// column is nullable, but the property is a DateTime, so it has no null state of its own.
        /// </summary>
        private DateTime _LastLoginTtime;
        /// <summary>上次登录时间</summary>
        [DisplayName("上次登录时间")]
        [Description("上次登录时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(19, "LastLoginTtime", "上次登录时间", null, "datetime", 3, 0, false)]
        public virtual DateTime LastLoginTtime
        {
            get { return _LastLoginTtime; }
            set { if (OnPropertyChanging("LastLoginTtime", value)) { _LastLoginTtime = value; OnPropertyChanged("LastLoginTtime"); } }
        }

        /// <summary>
        /// Address of the current login, nullable. It sits alongside LastIP, so a login can keep
        /// both the previous and the present value.
        /// </summary>
        private String _CurrentLoginIP;
        /// <summary>本次登录IP</summary>
        [DisplayName("本次登录IP")]
        [Description("本次登录IP")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(20, "CurrentLoginIP", "本次登录IP", null, "nvarchar(100)", 0, 0, true)]
        public virtual String CurrentLoginIP
        {
            get { return _CurrentLoginIP; }
            set { if (OnPropertyChanging("CurrentLoginIP", value)) { _CurrentLoginIP = value; OnPropertyChanged("CurrentLoginIP"); } }
        }

        /// <summary>
        /// Nullable datetime column held in a non-nullable DateTime. A null passed through the
        /// indexer arrives here as DateTime.MinValue.
        /// </summary>
        private DateTime _CurrentLoginTime;
        /// <summary>本次登录时间</summary>
        [DisplayName("本次登录时间")]
        [Description("本次登录时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(21, "CurrentLoginTime", "本次登录时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CurrentLoginTime
        {
            get { return _CurrentLoginTime; }
            set { if (OnPropertyChanging("CurrentLoginTime", value)) { _CurrentLoginTime = value; OnPropertyChanged("CurrentLoginTime"); } }
        }

        /// <summary>
        /// Nullable code that the description ties to activation or password reset. It is paired
        /// with ExpiredTime below.
        /// </summary>
        private String _SafeCode;
        /// <summary>安全码（激活或忘记密码）</summary>
        [DisplayName("安全码激活或忘记密码")]
        [Description("安全码（激活或忘记密码）")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(22, "SafeCode", "安全码（激活或忘记密码）", null, "nvarchar(100)", 0, 0, true)]
        public virtual String SafeCode
        {
            get { return _SafeCode; }
            set { if (OnPropertyChanging("SafeCode", value)) { _SafeCode = value; OnPropertyChanged("SafeCode"); } }
        }

        /// <summary>
        /// Nullable code that the description ties to simulated login by e-mail. It is separate
        /// from SafeCode, so each can be set or cleared independently.
        /// </summary>
        private String _LoginSafeCode;
        /// <summary>OSS通过邮箱模拟登录安全码</summary>
        [DisplayName("OSS通过邮箱模拟登录安全码")]
        [Description("OSS通过邮箱模拟登录安全码")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(23, "LoginSafeCode", "OSS通过邮箱模拟登录安全码", null, "nvarchar(100)", 0, 0, true)]
        public virtual String LoginSafeCode
        {
            get { return _LoginSafeCode; }
            set { if (OnPropertyChanging("LoginSafeCode", value)) { _LoginSafeCode = value; OnPropertyChanged("LoginSafeCode"); } }
        }

        /// <summary>
        /// Nullable expiry for SafeCode. It is stored as a plain DateTime with no time-zone kind
        /// recorded by this class.
        /// </summary>
        private DateTime _ExpiredTime;
        /// <summary>过期时间（激活或忘记密码）</summary>
        [DisplayName("过期时间激活或忘记密码")]
        [Description("过期时间（激活或忘记密码）")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(24, "ExpiredTime", "过期时间（激活或忘记密码）", null, "datetime", 3, 0, false)]
        public virtual DateTime ExpiredTime
        {
            get { return _ExpiredTime; }
            set { if (OnPropertyChanging("ExpiredTime", value)) { _ExpiredTime = value; OnPropertyChanged("ExpiredTime"); } }
        }

        /// <summary>
        /// Foreign key to the account manager. The User navigation property queries only when this
        /// is greater than 0, so 0 means no manager is loaded. The column is nullable, but the
        /// Int64 property has no separate null value.
        /// </summary>
        private Int64 _UserID;
        /// <summary>客户经理ID</summary>
        [DisplayName("客户经理ID")]
        [Description("客户经理ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(25, "UserID", "客户经理ID", null, "bigint", 19, 0, false)]
        public virtual Int64 UserID
        {
            get { return _UserID; }
            set { if (OnPropertyChanging("UserID", value)) { _UserID = value; OnPropertyChanged("UserID"); } }
        }

        /// <summary>
        /// Integer state code with column default 0. The description lists 0 to 4, but nothing in
        /// this class checks the range, so any Int32 is stored as given.
        /// </summary>
        private Int32 _Status;
        /// <summary>状态(0：未激活  1：激活失败 2：已启用  3：已停用 4：已删除)</summary>
        [DisplayName("状态0：未激活1：激活失败2：已启用3：已停用4：已删除")]
        [Description("状态(0：未激活  1：激活失败 2：已启用  3：已停用 4：已删除)")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "Status", "状态(0：未激活  1：激活失败 2：已启用  3：已停用 4：已删除)", "0", "int", 10, 0, false)]
        public virtual Int32 Status
        {
            get { return _Status; }
            set { if (OnPropertyChanging("Status", value)) { _Status = value; OnPropertyChanged("Status"); } }
        }

        /// <summary>
        /// Validity flag stored as a bit with column default 1, so a row inserted without this
        /// column starts as effective.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(27, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Deletion flag stored as a bit with default 0. OnDelete in the other part of the class
        /// removes the row physically and does not read this flag.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(28, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        /// <summary>
        /// Required creation timestamp. No database default is declared, so the value must be set
        /// before insert.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(29, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        /// <summary>
        /// Creator ID as varchar(50). The last BindColumn argument is false here, marking it
        /// non-Unicode, unlike CreatedByName.
        /// </summary>
        private String _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(30, "CreatedBy", "创建者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        /// <summary>
        /// Creator display name, nvarchar(150), stored next to CreatedBy so it can be shown without
        /// a join.
        /// </summary>
        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(31, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Required modification timestamp. CheckDataIsModified compares it to whole seconds
        /// against a caller's copy, so it only detects edits that changed this value.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(32, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        /// <summary>
        /// Modifier ID, varchar(50) and non-Unicode like CreatedBy.
        /// </summary>
        private String _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(33, "ModifiedBy", "修改者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        /// <summary>
        /// Modifier display name, nvarchar(150) and required.
        /// </summary>
        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(34, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        /// <summary>
        /// Provider key of up to 50 characters, required. Its enabled state is held separately in
        /// KeyStatus.
        /// </summary>
        private String _AdPlatformKey;
        /// <summary>平台商Key</summary>
        [DisplayName("平台商Key")]
        [Description("平台商Key")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(35, "AdPlatformKey", "平台商Key", null, "nvarchar(50)", 0, 0, true)]
        public virtual String AdPlatformKey
        {
            get { return _AdPlatformKey; }
            set { if (OnPropertyChanging("AdPlatformKey", value)) { _AdPlatformKey = value; OnPropertyChanged("AdPlatformKey"); } }
        }

        /// <summary>
        /// Key state with column default 1; the description gives 1 as disabled and 2 as enabled,
        /// so a new row's key starts disabled unless set.
        /// </summary>
        private Int32 _KeyStatus;
        /// <summary>平台商Key状态（1：停用  2：启用 ）</summary>
        [DisplayName("平台商Key状态1：停用2：启用")]
        [Description("平台商Key状态（1：停用  2：启用 ）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(36, "KeyStatus", "平台商Key状态（1：停用  2：启用 ）", "1", "int", 10, 0, false)]
        public virtual Int32 KeyStatus
        {
            get { return _KeyStatus; }
            set { if (OnPropertyChanging("KeyStatus", value)) { _KeyStatus = value; OnPropertyChanged("KeyStatus"); } }
        }

        /// <summary>
        /// Data source code with column default 1; the description gives 1 as partner server and 2
        /// as real device.
        /// </summary>
        private Int32 _DataSourceTag;
        /// <summary>数据来源标识（1：合作伙伴服务器 2：真实终端）</summary>
        [DisplayName("数据来源标识1：合作伙伴服务器2：真实终端")]
        [Description("数据来源标识（1：合作伙伴服务器 2：真实终端）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(37, "DataSourceTag", "数据来源标识（1：合作伙伴服务器 2：真实终端）", "1", "int", 10, 0, false)]
        public virtual Int32 DataSourceTag
        {
            get { return _DataSourceTag; }
            set { if (OnPropertyChanging("DataSourceTag", value)) { _DataSourceTag = value; OnPropertyChanged("DataSourceTag"); } }
        }

        /// <summary>
        /// Required nvarchar(50) column; the property only stores and returns the value.
        /// </summary>
        private String _SecretKey;
        /// <summary>平台商密钥</summary>
        [DisplayName("平台商密钥")]
        [Description("平台商密钥")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(38, "SecretKey", "平台商密钥", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SecretKey
        {
            get { return _SecretKey; }
            set { if (OnPropertyChanging("SecretKey", value)) { _SecretKey = value; OnPropertyChanged("SecretKey"); } }
        }

        /// <summary>
        /// Code column whose database default is SQL Server's newid() expression, so a row inserted
        /// without a value receives a generated GUID as text in this varchar(50) column.
        /// </summary>
        private String _Code;
        /// <summary>货号</summary>
        [DisplayName("货号")]
        [Description("货号")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(39, "Code", "货号", "newid()", "varchar(50)", 0, 0, false)]
        public virtual String Code
        {
            get { return _Code; }
            set { if (OnPropertyChanging("Code", value)) { _Code = value; OnPropertyChanged("Code"); } }
        }

        /// <summary>
        /// Required path or URL of the platform logo, up to 300 characters.
        /// </summary>
        private String _ADPlatformLogoUrl;
        /// <summary>平台LOGO</summary>
        [DisplayName("平台LOGO")]
        [Description("平台LOGO")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(40, "ADPlatformLogoUrl", "平台LOGO", null, "nvarchar(300)", 0, 0, true)]
        public virtual String ADPlatformLogoUrl
        {
            get { return _ADPlatformLogoUrl; }
            set { if (OnPropertyChanging("ADPlatformLogoUrl", value)) { _ADPlatformLogoUrl = value; OnPropertyChanged("ADPlatformLogoUrl"); } }
        }

        #endregion

        #region 获取/设置 字段值

        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing field directly, boxed, without going through the property
            // getter. Names must match exactly, case included, because a string switch compares
            // ordinally.
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "LoginEmail": return _LoginEmail;
                    case "LoginPassword": return _LoginPassword;
                    case "CompanyName": return _CompanyName;
                    case "PlatformName": return _PlatformName;
                    case "ADPlatformUrl": return _ADPlatformUrl;
                    case "BusinessLicenseUrl": return _BusinessLicenseUrl;
                    case "CompanyAddress": return _CompanyAddress;
                    case "ResponsibilityPersonal": return _ResponsibilityPersonal;
                    case "IDCardsUrl": return _IDCardsUrl;
                    case "Mobile": return _Mobile;
                    case "Tel": return _Tel;
                    case "Fax": return _Fax;
                    case "PostCode": return _PostCode;
                    case "Website": return _Website;
                    case "RegisterDate": return _RegisterDate;
                    case "LoginNum": return _LoginNum;
                    case "LastIP": return _LastIP;
                    case "LastLoginTtime": return _LastLoginTtime;
                    case "CurrentLoginIP": return _CurrentLoginIP;
                    case "CurrentLoginTime": return _CurrentLoginTime;
                    case "SafeCode": return _SafeCode;
                    case "LoginSafeCode": return _LoginSafeCode;
                    case "ExpiredTime": return _ExpiredTime;
                    case "UserID": return _UserID;
                    case "Status": return _Status;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    case "AdPlatformKey": return _AdPlatformKey;
                    case "KeyStatus": return _KeyStatus;
                    case "DataSourceTag": return _DataSourceTag;
                    case "SecretKey": return _SecretKey;
                    case "Code": return _Code;
                    case "ADPlatformLogoUrl": return _ADPlatformLogoUrl;
                    // Any name that is not one of the forty columns is passed to the entity base
                    // indexer.
                    default: return base[name];
                }
            }
            // Writes the backing field directly and skips OnPropertyChanging and
            // OnPropertyChanged. A value set here cannot be refused and raises no change
            // notification.
            set
            {
                switch (name)
                {
                    // Convert.ToInt64 accepts any IConvertible. For example, the string "42"
                    // becomes 42 and null becomes 0, while a non-numeric string throws
                    // FormatException.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    // Convert.ToString on a null object returns an empty string, so a string
                    // column set to null through the indexer holds "" rather than null.
                    case "LoginEmail": _LoginEmail = Convert.ToString(value); break;
                    case "LoginPassword": _LoginPassword = Convert.ToString(value); break;
                    case "CompanyName": _CompanyName = Convert.ToString(value); break;
                    case "PlatformName": _PlatformName = Convert.ToString(value); break;
                    case "ADPlatformUrl": _ADPlatformUrl = Convert.ToString(value); break;
                    case "BusinessLicenseUrl": _BusinessLicenseUrl = Convert.ToString(value); break;
                    case "CompanyAddress": _CompanyAddress = Convert.ToString(value); break;
                    case "ResponsibilityPersonal": _ResponsibilityPersonal = Convert.ToString(value); break;
                    case "IDCardsUrl": _IDCardsUrl = Convert.ToString(value); break;
                    case "Mobile": _Mobile = Convert.ToString(value); break;
                    case "Tel": _Tel = Convert.ToString(value); break;
                    case "Fax": _Fax = Convert.ToString(value); break;
                    case "PostCode": _PostCode = Convert.ToString(value); break;
                    case "Website": _Website = Convert.ToString(value); break;
                    // Convert.ToDateTime maps null to DateTime.MinValue and parses strings with
                    // the current culture.
                    case "RegisterDate": _RegisterDate = Convert.ToDateTime(value); break;
                    // Convert.ToInt32 rounds a double argument to the nearest integer, so 2.5
                    // becomes 2 and 3.5 becomes 4. A value outside the Int32 range throws
                    // OverflowException.
                    case "LoginNum": _LoginNum = Convert.ToInt32(value); break;
                    case "LastIP": _LastIP = Convert.ToString(value); break;
                    case "LastLoginTtime": _LastLoginTtime = Convert.ToDateTime(value); break;
                    case "CurrentLoginIP": _CurrentLoginIP = Convert.ToString(value); break;
                    case "CurrentLoginTime": _CurrentLoginTime = Convert.ToDateTime(value); break;
                    case "SafeCode": _SafeCode = Convert.ToString(value); break;
                    case "LoginSafeCode": _LoginSafeCode = Convert.ToString(value); break;
                    case "ExpiredTime": _ExpiredTime = Convert.ToDateTime(value); break;
                    case "UserID": _UserID = Convert.ToInt64(value); break;
                    case "Status": _Status = Convert.ToInt32(value); break;
                    // Convert.ToBoolean turns any nonzero number into true and null into false. A
                    // string is accepted only as the text true or false, in any case.
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToString(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToString(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    case "AdPlatformKey": _AdPlatformKey = Convert.ToString(value); break;
                    case "KeyStatus": _KeyStatus = Convert.ToInt32(value); break;
                    case "DataSourceTag": _DataSourceTag = Convert.ToInt32(value); break;
                    case "SecretKey": _SecretKey = Convert.ToString(value); break;
                    case "Code": _Code = Convert.ToString(value); break;
                    case "ADPlatformLogoUrl": _ADPlatformLogoUrl = Convert.ToString(value); break;
                    // Unknown names are delegated to the base indexer, matching the getter's
                    // fallback.
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得广告平台商管理字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each static field is looked up once, when the nested class is first used, by column
            /// name in the table metadata. Find(_.ID, id), FindAll(_.UserID, ...), the default sort
            /// and SearchWhere all refer to columns through these fields.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field LoginEmail = FindByName("LoginEmail");
            public static readonly Field LoginPassword = FindByName("LoginPassword");
            public static readonly Field CompanyName = FindByName("CompanyName");
            public static readonly Field PlatformName = FindByName("PlatformName");
            public static readonly Field ADPlatformUrl = FindByName("ADPlatformUrl");
            public static readonly Field BusinessLicenseUrl = FindByName("BusinessLicenseUrl");
            public static readonly Field CompanyAddress = FindByName("CompanyAddress");
            public static readonly Field ResponsibilityPersonal = FindByName("ResponsibilityPersonal");
            public static readonly Field IDCardsUrl = FindByName("IDCardsUrl");
            public static readonly Field Mobile = FindByName("Mobile");
            public static readonly Field Tel = FindByName("Tel");
            public static readonly Field Fax = FindByName("Fax");
            public static readonly Field PostCode = FindByName("PostCode");
            public static readonly Field Website = FindByName("Website");
            public static readonly Field RegisterDate = FindByName("RegisterDate");
            public static readonly Field LoginNum = FindByName("LoginNum");
            public static readonly Field LastIP = FindByName("LastIP");
            public static readonly Field LastLoginTtime = FindByName("LastLoginTtime");
            public static readonly Field CurrentLoginIP = FindByName("CurrentLoginIP");
            public static readonly Field CurrentLoginTime = FindByName("CurrentLoginTime");
            public static readonly Field SafeCode = FindByName("SafeCode");
            public static readonly Field LoginSafeCode = FindByName("LoginSafeCode");
            public static readonly Field ExpiredTime = FindByName("ExpiredTime");
            public static readonly Field UserID = FindByName("UserID");
            public static readonly Field Status = FindByName("Status");
            public static readonly Field IsEffective = FindByName("IsEffective");
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");
            public static readonly Field AdPlatformKey = FindByName("AdPlatformKey");
            public static readonly Field KeyStatus = FindByName("KeyStatus");
            public static readonly Field DataSourceTag = FindByName("DataSourceTag");
            public static readonly Field SecretKey = FindByName("SecretKey");
            public static readonly Field Code = FindByName("Code");
            public static readonly Field ADPlatformLogoUrl = FindByName("ADPlatformLogoUrl");

            /// <summary>
            /// Shared lookup that delegates to the entity's metadata table. The string passed in
            /// must equal the BindColumn name exactly for the lookup to find the column.
            /// </summary>
            private static Field FindByName(String name) { return Entity<ADPlatformProvider>.Meta.Table.FindByName(name); }
        }

        #endregion
    }
}
