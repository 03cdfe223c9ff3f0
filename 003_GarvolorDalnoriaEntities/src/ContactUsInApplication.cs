/*
 * Maps the link table that joins ContactUs rows to SystemApplication rows, one pair per row. Both
 * parent ends are exposed as lazily loaded properties that set a marker key in Dirtys after their
 * first lookup. The static finders search the entity cache for tables of up to 5000 rows and query
 * the database beyond that. ContactUs calls FindAllByContactUsID to load and delete its links.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 公告应用关系管理
    /// </summary>    
    [Serializable]
    [DataObject]
    [Description("公告应用关系管理")]
    [BindTable("ContactUsInApplication", Description = "公告应用关系管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindIndex("PK_CONTACTUSINAPPLICATION", true, "ID")]
    [BindIndex("IX_ContactUsInApplication_ContactUsID", false, "ContactUsID")]
    [BindIndex("IX_ContactUsInApplication_SystemApplicationID", false, "SystemApplicationID")]
    [BindRelation("ContactUsID", false, "ContactUs", "ID")]
    [BindRelation("SystemApplicationID", false, "SystemApplication", "ID")]
    public class ContactUsInApplication : BaseDalnoriaEntity<ContactUsInApplication>, IContactUsInApplication
    {
        #region 扩展属性
        /// <summary>
        /// NonSerialized keeps the cached parent objects out of binary serialization; only the ID
        /// columns travel.
        /// </summary>
        [NonSerialized]
        private ContactUs _ContactUs;

        [NonSerialized]
        private SystemApplication _SystemApplication;
        #endregion

        #region 扩展查询
        /// <summary>
        /// 关联(全)
        /// </summary>
        /// <value></value>
        [XmlIgnore]
        public ContactUs ContactUs
        {
            get
            {
                // Loads the parent only when none is cached, ContactUsID is positive and the
                // marker key is absent. The key is set even when FindByID finds nothing, so a link
                // whose ContactUs row is missing keeps returning null without querying again.
                if (_ContactUs == null && ContactUsID > 0 && !Dirtys.ContainsKey("ContactUs"))
                {
                    _ContactUs = ContactUs.FindByID(ContactUsID);
                    Dirtys["ContactUs"] = true;
                }
                return _ContactUs;
            }
            // Assigning a parent replaces the cached object but leaves ContactUsID as it is, so
            // the two can disagree until the ID is set as well.
            set { _ContactUs = value; }
        }

        /// <summary>
        /// 关联(SystemApplication)
        /// </summary>
        /// <value></value>
        [XmlIgnore]
        public SystemApplication SystemApplication
        {
            get
            {
                // Uses the same scheme for SystemApplication, with its own marker key. An ID of 0
                // or less returns null without querying.
                if (_SystemApplication == null && SystemApplicationID > 0 && !Dirtys.ContainsKey("SystemApplication"))
                {
                    _SystemApplication = SystemApplication.FindByID(SystemApplicationID);
                    Dirtys["SystemApplication"] = true;
                }
                return _SystemApplication;
            }
            set { _SystemApplication = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ContactUsInApplication FindByID(Int64 id)
        {
            // With more than 5000 rows the lookup queries the database. At or below that count it
            // searches the cached entity list.
            if (Meta.Count > 5000) return Find(_.ID, id);
            return Meta.Cache.Entities.Find(_.ID, id);
        }


        /// <summary>
        /// 根据ContactUsID
        /// </summary>
        /// <param name="contactusid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ContactUsInApplication> FindAllByContactUsID(Int64 contactusid)
        {
            // ContactUs.ContactUsInApplications and, through it, ContactUs.OnDelete read this. The
            // same 5000-row threshold chooses between the database and the cache.
            if (Meta.Count > 5000) return FindAll(_.ContactUsID, contactusid);
            return Meta.Cache.Entities.FindAll(_.ContactUsID, contactusid);
        }

        /// <summary>
        /// 根据SystemApplicationID
        /// </summary>
        /// <param name="systemapplicationid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ContactUsInApplication> FindAllBySystemApplicationID(Int64 systemapplicationid)
        {
            // Returns the links for one application, choosing between cache and database the same
            // way.
            if (Meta.Count > 5000) return FindAll(_.SystemApplicationID, systemapplicationid);
            return Meta.Cache.Entities.FindAll(_.SystemApplicationID, systemapplicationid);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 按照键值进行搜索
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string SearchWhere(string key)
        {
            // No conditions are added unless key is non-empty. The expression is converted to SQL
            // text on return.
            WhereExpression whereExpress = new WhereExpression();
            if (!string.IsNullOrEmpty(key))
                SearchWhereByKeys(whereExpress.Builder, key);

            return whereExpress;
        }
        #endregion

        #region 属性
        private Int64 _ID;
        /// <summary>
        /// 主键ID(自增列)
        /// </summary>
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The value is stored only when OnPropertyChanging accepts it, and OnPropertyChanged
            // follows the store. The other two ID properties work the same way.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _SystemApplicationID;
        /// <summary>
        /// 系统应用ID
        /// </summary>
        [BindColumn(2, "SystemApplicationID", "系统应用ID", null, "bigint", 19, 0, false)]
        [DisplayName("系统应用ID")]
        [Description("系统应用ID")]
        [DataObjectField(false, false, false, 19)]
        public virtual Int64 SystemApplicationID
        {
            get { return _SystemApplicationID; }
            set { if (OnPropertyChanging("SystemApplicationID", value)) { _SystemApplicationID = value; OnPropertyChanged("SystemApplicationID"); } }
        }

        private Int64 _ContactUsID;
        /// <summary>
        /// 公告ID
        /// </summary>
        [BindColumn(3, "ContactUsID", "公告ID", null, "bigint", 19, 0, false)]
        [DisplayName("公告ID")]
        [Description("公告ID")]
        [DataObjectField(false, false, false, 19)]
        public virtual Int64 ContactUsID
        {
            get { return _ContactUsID; }
            set { if (OnPropertyChanging("ContactUsID", value)) { _ContactUsID = value; OnPropertyChanged("ContactUsID"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Reads the backing fields directly. Unknown names go to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "SystemApplicationID": return _SystemApplicationID;
                    case "ContactUsID": return _ContactUsID;
                    default: return base[name];
                }
            }
            set
            {
                // Convert.ToInt64 turns a null value into 0. The field is written without the
                // change hooks the properties use, and unknown names go to the base indexer.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "SystemApplicationID": _SystemApplicationID = Convert.ToInt64(value); break;
                    case "ContactUsID": _ContactUsID = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>
            /// The Field objects are resolved from table metadata on first use. The finders above
            /// compare against them.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field SystemApplicationID = FindByName("SystemApplicationID");
            public static readonly Field ContactUsID = FindByName("ContactUsID");

            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
