/*
 * Maps a SQL Server table of request, impression and click counts, keyed by the pair SDKID and
 * CID, to an XCode entity. ID is flagged as an identity column but not as the key; the primary
 * index PK_MASSDKCHARGEFROMAPI covers SDKID and CID, and FindBySdkidAndCid looks rows up by that
 * pair. Property setters go through OnPropertyChanging and OnPropertyChanged, the string indexer
 * reads and writes fields directly, and the nested _ class resolves column Fields from Meta.Table.
 * Lookups by provider switch between the database and the entity cache by row count.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>SDK回发收费 ///</summary>
    [Serializable]
    [DataObject]
    [BindIndex("PK_MASSDKCHARGEFROMAPI", true, "SDKID,CID")]
    [BindIndex("IX_MasSdkChargeFromAPI_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindTable("MasSdkChargeFromAPI", Description = "SDK回发收费", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [Description("SDK回发收费")]
    public class MasSdkChargeFromAPI : BaseDalnoriaEntity<MasSdkChargeFromAPI>, IMasSdkChargeFromAPI
    {
        #region 验证
        /// <summary>验证数据</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; validation of new and existing rows is left entirely to
            // the base class.
            base.Valid(isNew);
        }
        #endregion

        #region 属性

        #region 对象操作
        /// <summary>
        /// Provider object for ADPlatformProviderID. It is loaded on first read of the property
        /// below and excluded from serialization.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>广告平台商</summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                // Guarded by the "ADPlatformProvider" key in Dirtys, so the FindByID call happens
                // only once per entity even when it returns null. An ID of zero or less never
                // triggers it.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = Garvolor.Dalnoria.Entities.ADPlatformProvider.FindByID(ADPlatformProviderID);
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Replaces the cached provider without touching ADPlatformProviderID.
            set { _ADPlatformProvider = value; }
        }
        #endregion

        /// <summary>
        /// Identity column that is not part of the key: DataObjectField marks it as identity but
        /// not as primary.
        /// </summary>
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(false, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            set
            {
                if (OnPropertyChanging("ID", value))
                {
                    // Stored only when OnPropertyChanging allows it, the same guard every setter
                    // here uses.
                    _ID = value; OnPropertyChanged("ID");
                }
            }
        }

        private Int64 _ADPlatformProviderID;
        /// <summary>广告平台商ID</summary>
        [DisplayName("广告平台商ID")]
        [Description("广告平台商ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "ADPlatformProviderID", "广告平台商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID
        {
            get { return _ADPlatformProviderID; }
            set
            {
                if (OnPropertyChanging("ADPlatformProviderID", value))
                {
                    _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID");
                }
            }
        }

        /// <summary>
        /// First half of the composite key. The property is named Sdkid but is bound to column
        /// SDKID.
        /// </summary>
        private Int64 _Sdkid;
        /// <summary>SDKID</summary>
        [DisplayName("SDKID")]
        [Description("SDKID")]
        [DataObjectField(true, false, false, 19)]
        [BindColumn(3, "SDKID", "SDKID", null, "bigint", 19, 0, false)]
        public virtual Int64 Sdkid
        {
            get { return _Sdkid; }
            set
            {
                if (OnPropertyChanging("Sdkid", value))
                {
                    _Sdkid = value; OnPropertyChanged("Sdkid");
                }
            }
        }

        /// <summary>
        /// Second half of the composite key, bound to column CID.
        /// </summary>
        private Int64 _Cid;
        /// <summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(true, false, false, 19)]
        [BindColumn(4, "CID", "创意ID", null, "bigint", 19, 0, false)]

        public virtual Int64 Cid
        {
            get { return _Cid; }
            set
            {
                if (OnPropertyChanging("Cid", value))
                {
                    _Cid = value; OnPropertyChanged("Cid");
                }
            }
        }

        /// <summary>
        /// Counter column with a database default of "0", as are Impression and Click.
        /// </summary>
        private Int64 _Request;
        /// <summary>请求数</summary>
        [DisplayName("请求数")]
        [Description("请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(5, "Request", "请求数", "0", "bigint", 19, 0, false)]

        public virtual Int64 Request
        {
            get { return _Request; }
            set
            {
                if (OnPropertyChanging("Request", value))
                {
                    _Request = value; OnPropertyChanged("Request");
                }
            }
        }

        private Int64 _Impression;
        /// <summary>展示数</summary>
        [DisplayName("展示数")]
        [Description("展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(6, "Impression", "展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 Impression
        {
            get { return _Impression; }
            set
            {
                if (OnPropertyChanging("Impression", value))
                {
                    _Impression = value; OnPropertyChanged("Impression");
                }
            }
        }

        private Int64 _Click;
        /// <summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(7, "Click", "点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 Click
        {
            get { return _Click; }
            set
            {
                if (OnPropertyChanging("Click", value))
                {
                    _Click = value; OnPropertyChanged("Click");
                }
            }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损失
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Returns fields by property name, so the keys are Sdkid and Cid rather than the
                // column names SDKID and CID. Anything else goes to the base indexer.
                switch (name)
                {
                    case "ID" : return _ID;
                    case "ADPlatformProviderID" : return _ADPlatformProviderID;
                    case "Sdkid" : return _Sdkid;
                    case "Cid" : return _Cid;
                    case "Request" : return _Request;
                    case "Impression" : return _Impression;
                    case "Click" : return _Click;
                    default: return base[name];
                }
            }
            set
            {
                // Sets fields without change tracking. Convert.ToInt64 turns a null value into 0
                // for every field here, and a non-numeric string throws.
                switch (name)
                {
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID" : _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "Sdkid" : _Sdkid = Convert.ToInt64(value); break;
                    case "Cid" : _Cid = Convert.ToInt64(value); break;
                    case "Request" : _Request = Convert.ToInt64(value); break;
                    case "Impression" : _Impression = Convert.ToInt64(value); break;
                    case "Click" : _Click = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得SDK回发收费字段信息的快捷方式</summary>
        public class _ {
            
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");
            
            /// <summary>广告平台商ID</summary>
            public static readonly Field ADPlatformProviderID = FindByName("ADPlatformProviderID");
            
            /// <summary>SDKID</summary>
            public static readonly Field Sdkid = FindByName("Sdkid");
            
            /// <summary>创意ID</summary>
            public static readonly Field Cid = FindByName("Cid");
            
            /// <summary>请求数</summary>
            public static readonly Field Request = FindByName("Request");
            
            /// <summary>展示数</summary>
            public static readonly Field Impression = FindByName("Impression");
            
            /// <summary>点击数</summary>
            public static readonly Field Click = FindByName("Click");
            
            /// <summary>
            /// Looks each Field up once, by the name passed above, when the nested class
            /// initializes.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据SDKID、CID查找</summary>
        /// <param name="sdkid">SDKID</param>
        /// <param name="cid">创意ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static MasSdkChargeFromAPI FindBySdkidAndCid(Int64 sdkid, Int64 cid)
        {
            // Unlike FindAllByADPlatformProviderID, this has no cache branch. It passes both
            // column Fields and both values to Find in matching order.
            return Find(new String[] { _.Sdkid, _.Cid }, new Object[] { sdkid, cid });
        }

        /// <summary>根据广告平台商ID查找</summary>
        /// <param name="adplatformproviderid">广告平台商ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<MasSdkChargeFromAPI> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // The threshold here is 1000 and inclusive: 999 rows are filtered from
            // Meta.Cache.Entities, while 1000 or more go to the database.
            if (Meta.Count >= 1000) return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        private static String SearchWhere(String key)
        {
            // Builds the condition in a WhereExpression; with an empty or null key, nothing is
            // added to its builder.
            var exp = new WhereExpression();
            // SearchWhereByKeys receives the expression's builder and the key, and writes its
            // conditions into that builder.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            // Returned through the WhereExpression's conversion to String, giving the condition
            // text that was built.
            return exp;
        }
        #endregion
    }
}
