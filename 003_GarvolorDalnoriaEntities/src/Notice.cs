/*
 * Maps the Notice table for the XCode ORM and adds the queries that list and fetch notices. Each
 * column has a private field and a property whose setter goes through OnPropertyChanging and
 * OnPropertyChanged. The string indexer reads and writes those same fields directly, and the
 * nested _ class exposes Field handles for building conditions. ID lookups query the database once
 * the table holds more than 5000 rows and search the entity cache otherwise. Listings either build
 * a paged WHERE text or assemble raw SQL through NoticeInApplication and SystemApplication, with
 * any caller ordering first passed through CheckOrderClause; deleting a notice removes its
 * NoticeInApplication links before the notice row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Data;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>公告管理</summary>
    [Serializable]
    [DataObject]
    [Description("公告管理")]
    [BindIndex("PK_NOTICE", true, "ID")]
    [BindIndex("IX_Notice_NoticeType", false, "NoticeType")]
    [BindRelation("ID", true, "NoticeInApplication", "NoticeID")]
    [BindRelation("NoticeType", false, "vwNotice", "NoticeType")]
    [BindTable("Notice", Description = "公告管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class Notice : BaseDalnoriaEntity<Notice>, INotice
    {
        #region 对象操作

        /// <summary>
        /// 已重载。先删除关联的公告应用关系。
        /// </summary>
        protected override int OnDelete()
        {
            // Reading NoticeInApplications here triggers its lazy load, so links stored in the
            // database are fetched even if none were loaded before, and they are deleted before
            // the notice so rows referring to this ID go with it.
            if (NoticeInApplications != null) NoticeInApplications.Delete();

            // The notice row is removed only after its links, and the count returned is the one
            // from the base delete.
            return base.OnDelete();
        }


        #endregion

        #region 扩展属性
        /// <summary>
        /// NonSerialized on the field and XmlIgnore on the property keep the loaded link list out
        /// of binary and XML serialization.
        /// </summary>
        [NonSerialized]
        private EntityList<NoticeInApplication> _NoticeInApplications;
        /// <summary>
        /// 应用
        /// </summary>
        [XmlIgnore]
        public EntityList<NoticeInApplication> NoticeInApplications
        {
            get
            {
                // Loads when nothing or an empty list is held, the notice has an ID above 0, and
                // no earlier load has been marked; the Dirtys entry is that marker, so a notice
                // with no links queries once and then keeps returning the empty list.
                if ((_NoticeInApplications == null || _NoticeInApplications.Count == 0) && this.ID > 0 && !Dirtys.ContainsKey("NoticeInApplications"))
                {
                    _NoticeInApplications = NoticeInApplication.FindAllByNoticeID(this.ID);
                    Dirtys["NoticeInApplications"] = true;
                }
                return _NoticeInApplications;
            }
            // Assigning does not clear the Dirtys marker, so a list set here is returned as is,
            // and setting null after a load leaves the getter returning null.
            set { _NoticeInApplications = value; }
        }
        #endregion
        #region 扩展查询

        /// <summary>
        /// 根据ID查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static Notice FindByID(Int64 id)
        {
            // Above 5000 rows the lookup is a database query; at or below it the cached entity
            // list is searched, so with Meta.Count 4000 an ID lookup reads from the cache.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion

        #region 复杂条件查询
        /// <summary>
        /// Adds key-based conditions through SearchWhereByKeys on the expression's builder and
        /// returns the expression as text; a null or empty key adds nothing.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression where = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);
         
            return where;
        }

        private static String CheckOrderClause(String order)
        {
            // Null, empty or whitespace-only clauses come back unchanged without any checks.
            if (String.IsNullOrEmpty(order) || order.Trim().Length == 0) return order;

            foreach (String item in order.Split(','))
            {
                // A null separator array splits on any whitespace and RemoveEmptyEntries drops
                // runs of spaces, so ' ModifiedOn  desc ' gives two parts.
                String[] parts = item.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                // Each comma item must be a column alone or a column plus one direction;
                // 'ModifiedOn desc x' has three parts and throws, and so does the empty item left
                // by a trailing comma such as 'IsTop,'.
                if (parts.Length == 0 || parts.Length > 2) throw new ArgumentException("排序语句无效", "order");

                String name = parts[0].Trim('[', ']');
                // Square brackets are stripped before the name is looked up among the table's
                // columns, so '[IsTop]' passes, while '[]', an empty name or an unknown column
                // throws.
                if (name.Length == 0 || Meta.Table.FindByName(name) == null) throw new ArgumentException("排序字段无效", "order");

                // The direction is compared case-insensitively, so 'DESC' and 'Asc' both pass.
                if (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
                    throw new ArgumentException("排序方向无效", "order");
            }
            // The clause is returned exactly as given, brackets and spacing included; the checks
            // only decide whether to throw.
            return order;
        }
      
        /// <summary>
        /// 获取列表页面的数据
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="isTop">是否置顶，传递0， 则表示查全部</param>
        /// <param name="isStatus">是否有效， 0表示查全部</param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="noticeType">公告类型， 传递空， 则表示查全部</param>
        /// <param name="orderWhere">查询的顺序， 添加了order by语句</param>
        /// <returns>实体列表</returns>
        public static EntityList<Notice> SearchNoticeByWhere(ref int totalPageCount, string title, 
            string isTop, string isStatus, int pageIndex = 1, int pageSize = 1, string noticeType = "2", string orderWhere = null)
        {
            // Validation runs first, so an invalid order clause throws ArgumentException before
            // any query is sent.
            orderWhere = CheckOrderClause(orderWhere);
            StringBuilder sqlwhere = new StringBuilder();
            // Every search starts with the not-deleted condition, which lets each later condition
            // be appended with a leading 'and'.
            sqlwhere.AppendFormat(" {0} = {1} ", Notice._.DeletionStateCode, 0);  //过滤删除状态的， 把已经删除的去掉，不显示出来

            if (!string.IsNullOrEmpty(noticeType))
            {
                // Only null or empty skips the type filter, and the default '2' applies it; any
                // non-numeric text makes Int32.Parse throw FormatException.
                sqlwhere.AppendFormat(" and {0}={1} ", Notice._.NoticeType, Int32.Parse(noticeType));
            }
            //公告名称
            if (!string.IsNullOrEmpty(title))
            {
                // The title goes through SafeSql before being placed inside the LIKE pattern,
                // giving a contains match on Subject.
                sqlwhere.AppendFormat(" and {0} like '%{1}%'", Notice._.Subject, SafeSql(title));
            }
            //置顶
            if (!string.IsNullOrEmpty(isTop) && isTop!="0")
            {
                // Null, empty or '0' means no filter; '2' matches IsTop = 0 and any other value,
                // such as '1', matches IsTop = 1.
                sqlwhere.AppendFormat(" and {0} = {1} ", Notice._.IsTop, isTop == "2" ? "0" : "1");
            }
            if (!string.IsNullOrEmpty(isStatus) && isStatus!="0")
            {
                // Same encoding as isTop: '2' selects rows with IsEffective = 0 and any other
                // non-zero value selects rows with IsEffective = 1.
                sqlwhere.AppendFormat(" and {0}={1} ", Notice._.IsEffective, isStatus == "2" ? "0" : "1");
            }





            // The row count uses the same WHERE text and is taken before the default ordering is
            // filled in; GetPageCount turns that count and pageSize into the page total handed
            // back through the ref parameter.
            totalPageCount = GetPageCount(FindCount(sqlwhere.ToString(), null, orderWhere, 0, 0), pageSize);            

            if (string.IsNullOrEmpty(orderWhere))
            {
                // Without a caller ordering, pinned notices come first, and within each group the
                // most recently modified come first.
                orderWhere = Notice._.IsTop + " desc ," + Notice._.ModifiedOn + " desc";
            }

            // The start row is (pageIndex - 1) * pageSize, so pageIndex 3 with pageSize 10 skips
            // 20 rows and returns up to 10, while pageIndex 1 starts at row 0.
            return FindAll(sqlwhere.ToString(), orderWhere, null,
                         (pageIndex - 1) * pageSize, pageSize);
        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 获取某个应用下指定数量的信息
        /// </summary>
        /// <param name="NoticeType">公告类型</param>
        /// <param name="Counts">信息条数</param>
        /// <param name="orderClause">排序父语</param>
        ///  <param name="AppCode">应用Code</param>
        /// <returns></returns>
        public static List<Notice> GetTopInfo(int NoticeType, int Counts, string orderClause, string AppCode)
        {
            List<Notice> NoticeList = new List<Notice>();
            try
            {
                //构造Sql语句
                string mStrSql = string.Format("select top {0} * from Notice where NoticeType='{1}' and ID in", Counts, NoticeType);
                // The application is resolved by AppCode in a subquery compared with '=', so SQL
                // Server raises an error if two SystemApplication rows share the code, and an
                // unknown code yields an empty list.
                mStrSql += "(select NoticeID from NoticeInApplication where SystemApplicationID=";
                // A null AppCode becomes empty and single quotes are doubled to keep it inside the
                // literal; ORDER BY is appended only when orderClause has non-whitespace text that
                // passes CheckOrderClause.
                mStrSql += string.Format("(select ID from SystemApplication where AppCode='{0}')){1}", (AppCode ?? string.Empty).Replace("'", "''"), String.IsNullOrWhiteSpace(orderClause) ? "" : " order by " + CheckOrderClause(orderClause));
                // FindAll maps the rows of this SELECT to Notice entities; TOP is applied after
                // ordering, so Counts 5 with 'PublishTime desc' returns the five newest linked
                // notices, with no DeletionStateCode or IsEffective condition added.
                NoticeList = FindAll(mStrSql).ToList();
            }
            catch (Exception e)
            {

                // throw; rethrows the original exception with its stack trace, so callers see the
                // failure from CheckOrderClause or FindAll unchanged.
                throw;
            }
            return NoticeList;
        }
        /// <summary>
        /// 获取某个应用下的所有信息
        /// </summary>
        /// <param name="NoticeType">公告类型</param>
        /// <param name="orderClause">排序父语</param>
        ///  <param name="AppCode">应用Code</param>
        /// <returns></returns>
        public static List<Notice> GetAll(int NoticeType,  string orderClause, string AppCode)
        {
            List<Notice> NoticeList = new List<Notice>();
            try
            {
                //构造Sql语句
                string mStrSql = string.Format("select * from Notice where NoticeType='{0}' and ID in", NoticeType);
                mStrSql += "(select NoticeID from NoticeInApplication where SystemApplicationID=";
                // Same statement as GetTopInfo without the TOP limit, so every notice of the type
                // linked to the application is returned.
                mStrSql += string.Format("(select ID from SystemApplication where AppCode='{0}')){1}", (AppCode ?? string.Empty).Replace("'", "''"), String.IsNullOrWhiteSpace(orderClause) ? "" : " order by " + CheckOrderClause(orderClause));
                NoticeList = FindAll(mStrSql).ToList();
            }
            catch (Exception e)
            {

                throw;
            }
            return NoticeList;
        }
        /// <summary>
        /// 获取明细信息
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static Notice GetDetail(int ID)
        {
            Notice objNotice = new Notice();
            try
            {
                // The int ID is widened to Int64 and passed to FindByID, so the 5000-row cache
                // rule applies, and the Notice created above is replaced by the lookup result.
                return objNotice = FindByID(ID);
            }
            catch (Exception e)
            {

                throw;
            }
        }
        #endregion

        #region 属性
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // Setters assign only when OnPropertyChanging returns true and then raise
            // OnPropertyChanged; every mapped property below follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int32 _NoticeType;
        /// <summary>公告类型（ 1：最新动态 2：最新公告）</summary>
        [DisplayName("公告类型1：最新动态2：最新公告")]
        [Description("公告类型（ 1：最新动态 2：最新公告）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "NoticeType", "公告类型（ 1：最新动态 2：最新公告）", null, "int", 10, 0, false)]
        public virtual Int32 NoticeType
        {
            get { return _NoticeType; }
            set { if (OnPropertyChanging("NoticeType", value)) { _NoticeType = value; OnPropertyChanged("NoticeType"); } }
        }

        private String _Subject;
        /// <summary>公告主题</summary>
        [DisplayName("公告主题")]
        [Description("公告主题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(3, "Subject", "公告主题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String Subject
        {
            get { return _Subject; }
            set { if (OnPropertyChanging("Subject", value)) { _Subject = value; OnPropertyChanged("Subject"); } }
        }

        private String _Summary;
        /// <summary>摘要</summary>
        [DisplayName("摘要")]
        [Description("摘要")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "Summary", "摘要", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String Summary
        {
            get { return _Summary; }
            set { if (OnPropertyChanging("Summary", value)) { _Summary = value; OnPropertyChanged("Summary"); } }
        }

        private String _Content;
        /// <summary>公告内容</summary>
        [DisplayName("公告内容")]
        [Description("公告内容")]
        [DataObjectField(false, false, false, -1)]
        [BindColumn(5, "Content", "公告内容", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String Content
        {
            get { return _Content; }
            set { if (OnPropertyChanging("Content", value)) { _Content = value; OnPropertyChanged("Content"); } }
        }

        private DateTime _PublishTime;
        /// <summary>发布时间</summary>
        [DisplayName("发布时间")]
        [Description("发布时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(6, "PublishTime", "发布时间", null, "datetime", 3, 0, false)]
        public virtual DateTime PublishTime
        {
            get { return _PublishTime; }
            set { if (OnPropertyChanging("PublishTime", value)) { _PublishTime = value; OnPropertyChanged("PublishTime"); } }
        }

        private Int32 _ClickNum;
        /// <summary>点击数</summary>
        [DisplayName("点击数")]
        [Description("点击数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "ClickNum", "点击数", "0", "int", 10, 0, false)]
        public virtual Int32 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        private Boolean _IsTop;
        /// <summary>是否置顶</summary>
        [DisplayName("是否置顶")]
        [Description("是否置顶")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "IsTop", "是否置顶", "0", "bit", 0, 0, false)]
        public virtual Boolean IsTop
        {
            get { return _IsTop; }
            set { if (OnPropertyChanging("IsTop", value)) { _IsTop = value; OnPropertyChanged("IsTop"); } }
        }

        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(9, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            // The fourth BindColumn argument holds the column default, '1' here against '0' for
            // IsTop, ClickNum and DeletionStateCode.
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            // SearchNoticeByWhere keeps only rows where this flag is 0, so a notice marked deleted
            // drops out of the paged list while OnDelete removes the row itself.
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(11, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private String _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(12, "CreatedBy", "创建者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(13, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(14, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            // ModifiedOn is the second sort key in SearchNoticeByWhere's default ordering, after
            // IsTop.
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private String _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(15, "ModifiedBy", "修改者ID", null, "varchar(50)", 0, 0, false)]
        public virtual String ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(16, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        private String _ImgUrl;
        /// <summary>公告图标</summary>
        [DisplayName("公告图标")]
        [Description("公告图标")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(17, "ImgUrl", "公告图标", null, "nvarchar(300)", 0, 0, true)]
        public virtual String ImgUrl
        {
            get { return _ImgUrl; }
            set { if (OnPropertyChanging("ImgUrl", value)) { _ImgUrl = value; OnPropertyChanged("ImgUrl"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Reads return the backing fields directly, and names not listed fall through to
                // the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "NoticeType": return _NoticeType;
                    case "Subject": return _Subject;
                    case "Summary": return _Summary;
                    case "Content": return _Content;
                    case "PublishTime": return _PublishTime;
                    case "ClickNum": return _ClickNum;
                    case "IsTop": return _IsTop;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    case "ImgUrl": return _ImgUrl;
                    default: return base[name];
                }
            }
            set
            {
                // Writes convert the value and store it straight into the field without calling
                // OnPropertyChanging or OnPropertyChanged; Convert maps null to 0, false,
                // DateTime.MinValue or an empty string.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "NoticeType": _NoticeType = Convert.ToInt32(value); break;
                    case "Subject": _Subject = Convert.ToString(value); break;
                    case "Summary": _Summary = Convert.ToString(value); break;
                    case "Content": _Content = Convert.ToString(value); break;
                    case "PublishTime": _PublishTime = Convert.ToDateTime(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt32(value); break;
                    case "IsTop": _IsTop = Convert.ToBoolean(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToString(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToString(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    case "ImgUrl": _ImgUrl = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得公告管理字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each handle is resolved once from the table metadata when the nested class is first
            /// used; SearchNoticeByWhere formats these into its SQL text and the finders pass them
            /// as the field to match.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field NoticeType = FindByName("NoticeType");
            public static readonly Field Subject = FindByName("Subject");
            public static readonly Field Summary = FindByName("Summary");
            public static readonly Field Content = FindByName("Content");
            public static readonly Field PublishTime = FindByName("PublishTime");
            public static readonly Field ClickNum = FindByName("ClickNum");
            public static readonly Field IsTop = FindByName("IsTop");
            public static readonly Field IsEffective = FindByName("IsEffective");
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");
            public static readonly Field ImgUrl = FindByName("ImgUrl");

            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
