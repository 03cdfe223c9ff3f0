/*
 * Maps one row of the ADCreativeClickEffectDetail SQL Server table. Each row holds what a click on
 * an ad creative does, chosen by a type code, along with the web, phone, image and app details
 * that go with it. The typed properties pass every write through OnPropertyChanging and
 * OnPropertyChanged, while the string indexer reads and writes the same backing fields by column
 * name. The static finders query the database when the table has more than 5000 rows and use the
 * in-memory entity cache otherwise. They filter through the column Field objects in the nested
 * class _, and the ADCreative and Advertisers properties load their parent rows lazily through
 * those parents' own FindByID.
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
    /// <summary>广告创意</summary>
    [Serializable]
    [DataObject]
    [Description("广告创意")]
    [BindIndex("IX_ADCreativeClickEffectDetail_ADCreativeID", false, "ADCreativeID")]
    [BindIndex("PK_ADCREATIVECLICKEFFECTDETAIL", true, "ID")]
    [BindIndex("IX_ADCreativeClickEffectDetail_AdvertisersID", false, "AdvertisersID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindTable("ADCreativeClickEffectDetail", Description = "广告创意", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADCreativeClickEffectDetail : BaseDalnoriaEntity<ADCreativeClickEffectDetail>, IADCreativeClickEffectDetail
    {
        #region 对象操作

        #region 扩展出来的父级对象
        /// <summary>广告创意</summary>
        [NonSerialized]
        private ADCreative _ADCreative;

        /// <summary>广告创意</summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            // Loads the parent creative lazily and tries at most once per entity; the Dirtys entry
            // records that the attempt was made.
            get
            {
                // An ADCreativeID of zero or less means there is no parent, so null comes back
                // without a lookup. Once "ADCreative" is in Dirtys, a null result is not retried:
                // ID 7 with no matching creative returns null on the first read and on every later
                // read, with no second query.
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    // This is set even when FindByID returned null, so this marker, not the field,
                    // is what stops repeat lookups.
                    Dirtys["ADCreative"] = true;
                }
                // A cached creative is returned as it is, without comparing its ID with
                // ADCreativeID, so after ADCreativeID changes this can still return the earlier
                // parent.
                return _ADCreative;
            }
            // Assigning does not touch Dirtys. Assigning null before any read lets the next read
            // load from ADCreativeID; assigning null after a load makes every later read return
            // null.
            set { _ADCreative = value; }
        }

        /// <summary>广告主</summary>
        [NonSerialized]
        private Advertisers _Advertisers;

        /// <summary>广告主</summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            // Follows the same one-shot lazy load as ADCreative, keyed on "Advertisers" in Dirtys
            // and on AdvertisersID being greater than zero.
            get
            {
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            // As with ADCreative, assigning here leaves the Dirtys marker unchanged.
            set { _Advertisers = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADCreativeClickEffectDetail FindByID(Int64 id)
        {
            // Above 5000 rows the lookup goes to the database through Find. At 5000 rows or fewer
            // it searches the whole-table entity cache, so the result reflects the cache rather
            // than a fresh read.
            if (Meta.Count > 5000)
                return Find(_.ID, id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告创意ID查找</summary>
        /// <param name="adcreativeid">广告创意ID。广告创意</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADCreativeClickEffectDetail> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // Uses the same 5000-row switch as FindByID and returns every detail row for one
            // creative. For example, creative 12 with three click-effect rows yields a list of
            // three.
            if (Meta.Count > 5000)
                return FindAll(_.ADCreativeID, adcreativeid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告主ID查找</summary>
        /// <param name="advertisersid">广告主ID。广告主ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADCreativeClickEffectDetail> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // Uses the same switch, filtering on the indexed AdvertisersID column instead.
            if (Meta.Count > 5000)
                return FindAll(_.AdvertisersID, advertisersid);
            else // 实体缓存
                return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }
        #endregion

        #region 高级查询
        /// <summary>根据关键字生成查询条件</summary>
        /// <param name="key">键</param>
        /// <returns>条件语句</returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And或者Or的替代
            var exp = new WhereExpression();

            // A null or empty key skips SearchWhereByKeys, so the expression has no condition
            // added.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            // The WhereExpression is returned from a method declared to return String, so it goes
            // through the expression's conversion to text.
            return exp;
        }
        #endregion

        #region 映射实现
        /// <summary>
        /// The indexer reads and writes these backing fields directly, bypassing change
        /// notification.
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
            // The value is stored only when OnPropertyChanging returns true. Otherwise the
            // assignment is dropped and OnPropertyChanged is not raised. Every property setter
            // below follows this pattern.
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

        /// <summary>
        /// This is the key the ADCreative getter loads from and the column FindAllByADCreativeID
        /// filters on.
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
        /// Per its description, 1 opens a web page, 2 downloads an app, 3 shows full-screen images
        /// and 4 places a phone call. The property is a plain Int32 and accepts any integer without
        /// checking it against these codes.
        /// </summary>
        private Int32 _ClickEffectType;
        /// <summary>点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）</summary>
        [DisplayName("点击效果类型1：打开网页2：下载应用3：打开全屏图片4：打电话")]
        [Description("点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "ClickEffectType", "点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）", null, "int", 10, 0, false)]
        public virtual Int32 ClickEffectType
        {
            get { return _ClickEffectType; }
            set { if (OnPropertyChanging("ClickEffectType", value)) { _ClickEffectType = value; OnPropertyChanged("ClickEffectType"); } }
        }

        private String _WebPageTargetUrl;
        /// <summary>网页目标URL</summary>
        [DisplayName("网页目标URL")]
        [Description("网页目标URL")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(5, "WebPageTargetUrl", "网页目标URL", null, "nvarchar(300)", 0, 0, true)]
        public virtual String WebPageTargetUrl
        {
            get { return _WebPageTargetUrl; }
            set { if (OnPropertyChanging("WebPageTargetUrl", value)) { _WebPageTargetUrl = value; OnPropertyChanged("WebPageTargetUrl"); } }
        }

        private String _Tel;
        /// <summary>电话号码</summary>
        [DisplayName("电话号码")]
        [Description("电话号码")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(6, "Tel", "电话号码", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Tel
        {
            get { return _Tel; }
            set { if (OnPropertyChanging("Tel", value)) { _Tel = value; OnPropertyChanged("Tel"); } }
        }

        /// <summary>
        /// Holds several image addresses joined by '|'. For example, "a.png|b.png" stands for two
        /// images, and the whole string, separators included, must fit in nvarchar(1000).
        /// </summary>
        private String _FullScreenIconUrl;
        /// <summary>全屏图片地址（多个图片以 |  分割）</summary>
        [DisplayName("全屏图片地址多个图片以|分割")]
        [Description("全屏图片地址（多个图片以 |  分割）")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "FullScreenIconUrl", "全屏图片地址（多个图片以 |  分割）", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String FullScreenIconUrl
        {
            get { return _FullScreenIconUrl; }
            set { if (OnPropertyChanging("FullScreenIconUrl", value)) { _FullScreenIconUrl = value; OnPropertyChanged("FullScreenIconUrl"); } }
        }

        /// <summary>
        /// Per its description, 1 downloads directly and 2 pops up an introduction first; like
        /// ClickEffectType, any integer is stored.
        /// </summary>
        private Int32 _PopupModelType;
        /// <summary>弹出模式类型（1：直接下载 2：弹出简介）</summary>
        [DisplayName("弹出模式类型1：直接下载2：弹出简介")]
        [Description("弹出模式类型（1：直接下载 2：弹出简介）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(8, "PopupModelType", "弹出模式类型（1：直接下载 2：弹出简介）", null, "int", 10, 0, false)]
        public virtual Int32 PopupModelType
        {
            get { return _PopupModelType; }
            set { if (OnPropertyChanging("PopupModelType", value)) { _PopupModelType = value; OnPropertyChanged("PopupModelType"); } }
        }

        private Int32 _AppType;
        /// <summary>APP类型</summary>
        [DisplayName("APP类型")]
        [Description("APP类型")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(9, "AppType", "APP类型", null, "int", 10, 0, false)]
        public virtual Int32 AppType
        {
            get { return _AppType; }
            set { if (OnPropertyChanging("AppType", value)) { _AppType = value; OnPropertyChanged("AppType"); } }
        }

        private String _AppName;
        /// <summary>APP名称</summary>
        [DisplayName("APP名称")]
        [Description("APP名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(10, "AppName", "APP名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String AppName
        {
            get { return _AppName; }
            set { if (OnPropertyChanging("AppName", value)) { _AppName = value; OnPropertyChanged("AppName"); } }
        }

        private String _DownloadUrl;
        /// <summary>下载地址</summary>
        [DisplayName("下载地址")]
        [Description("下载地址")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(11, "DownloadUrl", "下载地址", null, "nvarchar(300)", 0, 0, true)]
        public virtual String DownloadUrl
        {
            get { return _DownloadUrl; }
            set { if (OnPropertyChanging("DownloadUrl", value)) { _DownloadUrl = value; OnPropertyChanged("DownloadUrl"); } }
        }

        private Boolean _IsUploadFileApp;
        /// <summary>是否是上传文件APP</summary>
        [DisplayName("是否是上传文件APP")]
        [Description("是否是上传文件APP")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(12, "IsUploadFileApp", "是否是上传文件APP", null, "bit", 0, 0, false)]
        public virtual Boolean IsUploadFileApp
        {
            get { return _IsUploadFileApp; }
            set { if (OnPropertyChanging("IsUploadFileApp", value)) { _IsUploadFileApp = value; OnPropertyChanged("IsUploadFileApp"); } }
        }

        private String _Icon;
        /// <summary>图标</summary>
        [DisplayName("图标")]
        [Description("图标")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(13, "Icon", "图标", null, "nvarchar(300)", 0, 0, true)]
        public virtual String Icon
        {
            get { return _Icon; }
            set { if (OnPropertyChanging("Icon", value)) { _Icon = value; OnPropertyChanged("Icon"); } }
        }

        private String _AppDescription;
        /// <summary>APP描述</summary>
        [DisplayName("APP描述")]
        [Description("APP描述")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(14, "AppDescription", "APP描述", null, "nvarchar(300)", 0, 0, true)]
        public virtual String AppDescription
        {
            get { return _AppDescription; }
            set { if (OnPropertyChanging("AppDescription", value)) { _AppDescription = value; OnPropertyChanged("AppDescription"); } }
        }

        /// <summary>
        /// Uses the same '|'-joined list convention as FullScreenIconUrl, capped at 1000 characters
        /// in total.
        /// </summary>
        private String _AppScreenshot;
        /// <summary>APP截图（多个图片以 |  分割）</summary>
        [DisplayName("APP截图多个图片以|分割")]
        [Description("APP截图（多个图片以 |  分割）")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(15, "AppScreenshot", "APP截图（多个图片以 |  分割）", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String AppScreenshot
        {
            get { return _AppScreenshot; }
            set { if (OnPropertyChanging("AppScreenshot", value)) { _AppScreenshot = value; OnPropertyChanged("AppScreenshot"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads by column name through a switch over all fifteen mapped columns, which avoids
            // the base class's reflection; an unknown name falls through to base[name].
            get
            {
                switch (name)
                {
                    case "ID": return _ID;
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "ClickEffectType": return _ClickEffectType;
                    case "WebPageTargetUrl": return _WebPageTargetUrl;
                    case "Tel": return _Tel;
                    case "FullScreenIconUrl": return _FullScreenIconUrl;
                    case "PopupModelType": return _PopupModelType;
                    case "AppType": return _AppType;
                    case "AppName": return _AppName;
                    case "DownloadUrl": return _DownloadUrl;
                    case "IsUploadFileApp": return _IsUploadFileApp;
                    case "Icon": return _Icon;
                    case "AppDescription": return _AppDescription;
                    case "AppScreenshot": return _AppScreenshot;
                    default: return base[name];
                }
            }
            // Writes the backing field directly, with no OnPropertyChanging veto and no
            // OnPropertyChanged event, so a value set here never passes through the property
            // setters' hooks.
            set
            {
                switch (name)
                {
                    // Convert turns compatible inputs into the column type; for example, the
                    // string "42" becomes 42L and a null value becomes 0. Text that is not a
                    // number throws FormatException.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "ClickEffectType": _ClickEffectType = Convert.ToInt32(value); break;
                    case "WebPageTargetUrl": _WebPageTargetUrl = Convert.ToString(value); break;
                    case "Tel": _Tel = Convert.ToString(value); break;
                    case "FullScreenIconUrl": _FullScreenIconUrl = Convert.ToString(value); break;
                    case "PopupModelType": _PopupModelType = Convert.ToInt32(value); break;
                    case "AppType": _AppType = Convert.ToInt32(value); break;
                    case "AppName": _AppName = Convert.ToString(value); break;
                    case "DownloadUrl": _DownloadUrl = Convert.ToString(value); break;
                    // Convert.ToBoolean accepts the strings "True" and "False" and numeric values,
                    // where any non-zero value becomes true.
                    case "IsUploadFileApp": _IsUploadFileApp = Convert.ToBoolean(value); break;
                    case "Icon": _Icon = Convert.ToString(value); break;
                    case "AppDescription": _AppDescription = Convert.ToString(value); break;
                    case "AppScreenshot": _AppScreenshot = Convert.ToString(value); break;
                    // Any name not matched above, including ADCreative and Advertisers, is passed
                    // to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #endregion

        #region 字段名
        /// <summary>取得广告创意字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Resolves each column by name from the table metadata once, when class _ is first
            /// used. The strings below must match the BindColumn names exactly.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            /// <summary>点击效果类型（1：打开网页 2：下载应用 3：打开全屏图片 4：打电话）</summary>
            public static readonly Field ClickEffectType = FindByName("ClickEffectType");

            /// <summary>网页目标URL</summary>
            public static readonly Field WebPageTargetUrl = FindByName("WebPageTargetUrl");

            /// <summary>电话号码</summary>
            public static readonly Field Tel = FindByName("Tel");

            /// <summary>全屏图片地址（多个图片以 |  分割）</summary>
            public static readonly Field FullScreenIconUrl = FindByName("FullScreenIconUrl");

            /// <summary>弹出模式类型（1：直接下载 2：弹出简介）</summary>
            public static readonly Field PopupModelType = FindByName("PopupModelType");

            /// <summary>APP类型</summary>
            public static readonly Field AppType = FindByName("AppType");

            /// <summary>APP名称</summary>
            public static readonly Field AppName = FindByName("AppName");

            /// <summary>下载地址</summary>
            public static readonly Field DownloadUrl = FindByName("DownloadUrl");

            /// <summary>是否是上传文件APP</summary>
            public static readonly Field IsUploadFileApp = FindByName("IsUploadFileApp");

            /// <summary>图标</summary>
            public static readonly Field Icon = FindByName("Icon");

            /// <summary>APP描述</summary>
            public static readonly Field AppDescription = FindByName("AppDescription");

            /// <summary>APP截图（多个图片以 |  分割）</summary>
            public static readonly Field AppScreenshot = FindByName("AppScreenshot");
        }
        #endregion
    }
}
