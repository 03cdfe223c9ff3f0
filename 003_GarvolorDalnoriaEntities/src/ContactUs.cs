/*
 * Maps the ContactUs table to an XCode entity and adds the queries the rest of the program uses on
 * it. Lookups by ID search the in-memory entity cache while the table holds at most 5000 rows, and
 * go to the database above that. The paged title search and the per-application listing build SQL
 * text, and any caller-supplied ordering passes through CheckOrder first. Each row owns its
 * ContactUsInApplication link rows: ContactUsInApplications loads them lazily, and OnDelete
 * removes them before the row itself. The nested _ class supplies the Field objects these queries
 * compare against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 004.OSS.联系我们
    /// </summary>    
    [Serializable]
    [DataObject]
    [Description("004.OSS.联系我们")]
    [BindTable("ContactUs", Description = "004.OSS.联系我们", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindIndex("PK_CONTACTUS", true, "ID")]
    [BindRelation("ID", true, "ContactUsInApplication", "ContactUsID")]
    public class ContactUs : BaseDalnoriaEntity<ContactUs>, IContactUs
    {
        /// <summary>
        /// Holds the link rows once they are loaded. NonSerialized keeps them out of binary
        /// serialization of the entity.
        /// </summary>
        [NonSerialized]
        private EntityList<ContactUsInApplication> _ContactUsInApplications;

        /// <summary>
        /// Reading the property here triggers the lazy load, so the links are fetched even if
        /// nothing read them earlier. They are deleted first, and only then does the base class
        /// delete this row.
        /// </summary>
        protected override int OnDelete()
        {
            if (ContactUsInApplications != null) ContactUsInApplications.Delete();
            return base.OnDelete();
        }

        #region 扩展查询
        [XmlIgnore]
        public EntityList<ContactUsInApplication> ContactUsInApplications
        {
            get
            {
                // Loads only when nothing useful is cached, the row has a positive ID, and no
                // earlier load has set the marker key in Dirtys. Setting the key afterwards stops
                // repeated queries. For a row with ID 7 and no links, the first read queries and
                // gets an empty list. Later reads return that list without querying again, even
                // though its count is still zero.
                if ((_ContactUsInApplications == null || _ContactUsInApplications.Count == 0) && ID > 0 && !Dirtys.ContainsKey("ContactUsInApplications"))
                {
                    _ContactUsInApplications = ContactUsInApplication.FindAllByContactUsID(ID);
                    Dirtys["ContactUsInApplications"] = true;
                }
                return _ContactUsInApplications;
            }
            set
            {
                // Assigning does not touch the marker key. After a load has happened, assigning
                // null or an empty list leaves it that way instead of triggering a reload.
                _ContactUsInApplications = value;
            }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ContactUs FindByID(Int64 id)
        {
            // With more than 5000 rows the lookup queries the database. At exactly 5000 or fewer
            // it searches the cached entity list instead.
            if (Meta.Count > 5000) return Find(_.ID, id);
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// 按照键值进行搜索
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string SearchWhere(string key)
        {
            // The expression starts with no conditions, and SearchWhereByKeys adds to its builder
            // only when key is non-empty. The return relies on WhereExpression converting itself
            // to SQL text.
            WhereExpression whereExpress = new WhereExpression();
            if (!string.IsNullOrEmpty(key))
                SearchWhereByKeys(whereExpress.Builder, key);

            return whereExpress;
        }

        /// <summary>
        /// Returns one page of rows whose deletion flag is 0, optionally narrowed to titles
        /// containing the where text. The page count is reported through totalPageCount.
        /// </summary>
        public static EntityList<ContactUs> SearchContactUsByWhere(ref int totalPageCount, string where
                                          , string orderWhere = null, int pageIndex = 1, int pagesize = 1)
        {
            StringBuilder strWhere = new StringBuilder();
            // The deletion-flag condition is always present, so the optional title filter can be
            // appended with a leading "and".
            strWhere.AppendFormat(" {0}={1} ", _.DeletionStateCode, 0);
            if (!string.IsNullOrEmpty(where))
            {
                // The search text passes through SafeSql before it is placed between the %
                // wildcards, so it matches titles that contain it anywhere.
                strWhere.AppendFormat(" and {0} like '%{1}%' ", _.Title
                     , SafeSql(where)
                     );
            }
            // The count uses the same where text with no paging. GetPageCount turns that total
            // into a number of pages of pagesize rows.
            totalPageCount = GetPageCount(FindCount(strWhere.ToString(), null, null, 0, 0), pagesize);

            // Rows are skipped a page at a time: pageIndex 3 with pagesize 10 starts at row 20 and
            // returns up to 10 rows. CheckOrder validates the order text first, and a null order
            // passes through unchanged.
            return FindAll(strWhere.ToString(), CheckOrder(orderWhere), null, (pageIndex - 1) * pagesize, pagesize);
        }

        /// <summary>
        /// 校验排序子句，只允许本表字段加可选的asc/desc
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static string CheckOrder(string order)
        {
            // Null or empty order text is returned as is, so the query gets no explicit ordering.
            if (string.IsNullOrEmpty(order)) return order;
            // Each comma-separated item must be a column of this table, optionally in square
            // brackets, followed by nothing or by asc/desc in any letter case. "Title asc,
            // [SortCode] DESC" passes. "Title ascending", "Title asc x", an unknown column, or the
            // empty item left by a trailing comma each throw ArgumentException.
            foreach (string item in order.Split(','))
            {
                // A null separator array splits on white space, and empty entries are dropped, so
                // runs of spaces between the column and its direction are accepted.
                string[] parts = item.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0 || parts.Length > 2
                    || Meta.Table.FindByName(parts[0].Trim('[', ']')) == null
                    || (parts.Length == 2
                        && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase)
                        && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("Invalid sort expression.", "order");
            }
            // The original text is returned, not a rebuilt one; validation only decides whether to
            // throw.
            return order;
        }


        /// <summary>
        /// Returns the ContactUs rows linked through ContactUsInApplication to the
        /// SystemApplication whose AppCode equals the argument. Unlike SearchContactUsByWhere, it
        /// applies no DeletionStateCode filter.
        /// </summary>
        public static List<ContactUs> GetAll(string orderClause, string AppCode)
        {
            List<ContactUs> list = new List<ContactUs>();

            try
            {
                // Doubling each single quote keeps the application code inside the quoted SQL
                // literal. A null code is formatted as an empty literal.
                string safeAppCode = AppCode == null ? null : AppCode.Replace("'", "''");
                string sqlQuery = string.Format("select * from ContactUs where ID in");
                sqlQuery += "(select ContactUsID from ContactUsInApplication where SystemApplicationID=";
                sqlQuery += string.Format("(select ID from SystemApplication where AppCode='{0}'))", safeAppCode);
                // CheckOrder checks the order clause before it is appended. An invalid clause
                // throws ArgumentException inside the try, and the catch rethrows it unchanged.
                if (!string.IsNullOrEmpty(orderClause)) sqlQuery += " order by " + CheckOrder(orderClause);
                // FindAll runs the complete SQL text, and its entity list is copied into the
                // returned List.
                list = FindAll(sqlQuery).ToList();
            }
            catch (Exception)
            {
                throw;
            }

            return list;
        }
        #endregion

        #region 明细page
        public static ContactUs GetDetail(int ID)
        {
            ContactUs model = new ContactUs();
            try
            {
                // The int argument widens to Int64 for FindByID. The placeholder instance is
                // replaced by whatever FindByID returns, and exceptions propagate unchanged.
                model = FindByID(ID);
            }
            catch (Exception)
            {
                throw;
            }
            return model;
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
            // As in every mapped property, the value is stored only when OnPropertyChanging
            // accepts it, and OnPropertyChanged is raised only after the store.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _Title;
        /// <summary>
        /// 标题
        /// </summary>
        [BindColumn(2, "Title", "标题", null, "nvarchar(100)", 0, 0, true)]
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
        public virtual String Title
        {
            get { return _Title; }
            set { if (OnPropertyChanging("Title", value)) { _Title = value; OnPropertyChanged("Title"); } }
        }

        private String _Tel;
        /// <summary>
        /// 联系电话
        /// </summary>
        [BindColumn(3, "Tel", "联系电话", null, "nvarchar(300)", 0, 0, true)]
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, false, 300)]
        public virtual String Tel
        {
            get { return _Tel; }
            set { if (OnPropertyChanging("Tel", value)) { _Tel = value; OnPropertyChanged("Tel"); } }
        }

        private String _Tax;
        /// <summary>
        /// 传真号码（多个以空格隔开）
        /// </summary>
        [BindColumn(4, "Tax", "传真号码（多个以空格隔开）", null, "nvarchar(300)", 0, 0, true)]
        [DisplayName("传真号码多个以空格隔开")]
        [Description("传真号码（多个以空格隔开）")]
        [DataObjectField(false, false, false, 300)]
        public virtual String Tax
        {
            get { return _Tax; }
            set { if (OnPropertyChanging("Tax", value)) { _Tax = value; OnPropertyChanged("Tax"); } }
        }

        private String _QQ;
        /// <summary>
        /// QQ号码（多个以空格隔开）
        /// </summary>
        [BindColumn(5, "QQ", "QQ号码（多个以空格隔开）", null, "nvarchar(300)", 0, 0, true)]
        [DisplayName("QQ号码多个以空格隔开")]
        [Description("QQ号码（多个以空格隔开）")]
        [DataObjectField(false, false, false, 300)]
        public virtual String QQ
        {
            get { return _QQ; }
            set { if (OnPropertyChanging("QQ", value)) { _QQ = value; OnPropertyChanged("QQ"); } }
        }

        private String _Email;
        /// <summary>
        /// 邮箱地址（多个以空格隔开）
        /// </summary>
        [BindColumn(6, "Email", "邮箱地址（多个以空格隔开）", null, "nvarchar(300)", 0, 0, true)]
        [DisplayName("邮箱地址多个以空格隔开")]
        [Description("邮箱地址（多个以空格隔开）")]
        [DataObjectField(false, false, false, 300)]
        public virtual String Email
        {
            get { return _Email; }
            set { if (OnPropertyChanging("Email", value)) { _Email = value; OnPropertyChanged("Email"); } }
        }

        private String _ContactAddress;
        /// <summary>
        /// 联系地址（多个以空格隔开）
        /// </summary>
        [BindColumn(7, "ContactAddress", "联系地址（多个以空格隔开）", null, "nvarchar(1000)", 0, 0, true)]
        [DisplayName("联系地址多个以空格隔开")]
        [Description("联系地址（多个以空格隔开）")]
        [DataObjectField(false, false, false, 1000)]
        public virtual String ContactAddress
        {
            get { return _ContactAddress; }
            set { if (OnPropertyChanging("ContactAddress", value)) { _ContactAddress = value; OnPropertyChanged("ContactAddress"); } }
        }

        /// <summary>
        /// The fourth BindColumn argument is the column default, "1" here. IsEffective also
        /// defaults to 1 and DeletionStateCode to 0.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>
        /// 排序号
        /// </summary>
        [BindColumn(8, "SortCode", "排序号", "1", "int", 10, 0, false)]
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        private Boolean _IsEffective;
        /// <summary>
        /// 是否有效(0：无效 1：有效)
        /// </summary>
        [BindColumn(9, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// SearchContactUsByWhere compares this flag with 0 to leave flagged rows out of its
        /// results.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>
        /// 是否删除(0：未删除 1：已删除)
        /// </summary>
        [BindColumn(10, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>
        /// 创建时间
        /// </summary>
        [BindColumn(11, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private String _CreatedBy;
        /// <summary>
        /// 创建者ID
        /// </summary>
        [BindColumn(12, "CreatedBy", "创建者ID", null, "varchar(50)", 0, 0, false)]
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 50)]
        public virtual String CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>
        /// 创建者名称
        /// </summary>
        [BindColumn(13, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        private DateTime _ModifiedOn;
        /// <summary>
        /// 修改时间
        /// </summary>
        [BindColumn(14, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private String _ModifiedBy;
        /// <summary>
        /// 修改者ID
        /// </summary>
        [BindColumn(15, "ModifiedBy", "修改者ID", null, "varchar(50)", 0, 0, false)]
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 50)]
        public virtual String ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>
        /// 修改者名称
        /// </summary>
        [BindColumn(16, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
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
                // Reads the backing fields directly, so no lazy loading or change event runs.
                // Names not listed are passed to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "Title": return _Title;
                    case "Tel": return _Tel;
                    case "Tax": return _Tax;
                    case "QQ": return _QQ;
                    case "Email": return _Email;
                    case "ContactAddress": return _ContactAddress;
                    case "SortCode": return _SortCode;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    default: return base[name];
                }
            }
            set
            {
                // Converts with Convert and writes the field without the OnPropertyChanging and
                // OnPropertyChanged calls the properties make. A null value becomes 0, false or
                // DateTime.MinValue for value-typed columns, and an empty string for text columns.
                // Names not listed go to the base indexer.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "Title": _Title = Convert.ToString(value); break;
                    case "Tel": _Tel = Convert.ToString(value); break;
                    case "Tax": _Tax = Convert.ToString(value); break;
                    case "QQ": _QQ = Convert.ToString(value); break;
                    case "Email": _Email = Convert.ToString(value); break;
                    case "ContactAddress": _ContactAddress = Convert.ToString(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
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
        /// <summary>
        /// 取得字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>
            /// Each Field is looked up once by column name from the table metadata, when the class
            /// is first used. FindByID, SearchContactUsByWhere and CheckOrder's callers build their
            /// conditions from these objects.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field Title = FindByName("Title");
            public static readonly Field Tel = FindByName("Tel");
            public static readonly Field Tax = FindByName("Tax");
            public static readonly Field QQ = FindByName("QQ");
            public static readonly Field Email = FindByName("Email");
            public static readonly Field ContactAddress = FindByName("ContactAddress");
            public static readonly Field SortCode = FindByName("SortCode");
            public static readonly Field IsEffective = FindByName("IsEffective");
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
