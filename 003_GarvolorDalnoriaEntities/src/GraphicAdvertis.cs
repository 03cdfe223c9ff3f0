/*
 * Maps the GraphicAdvertis table (connection MASPBiz, SQL Server) to an entity and adds lookups
 * over it. Reads either go to the database through FindAll/FindCount with hand-built SQL where
 * strings or run against the entity cache (Meta.Cache.Entities), depending on the method. Rows
 * flagged DeletionStateCode are soft-deleted, and every query except FindByID leaves them out.
 * Each column has a backing field, a change-notifying property, a case in the string indexer and a
 * Field handle in the nested class _, which the query methods use for column names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using NewLife.Log;
using NewLife.Security;
using NewLife.Web;
using Garvolor.Dalnoria.ASS.Common;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.ComponentModel.DataAnnotations;
namespace Garvolor.Dalnoria.Entities
{
    /// <summary>图文广告管理</summary>
    [Serializable]
    [BindIndex("PK_GRAPHICADVERTIS", true, "ID")]
    [BindTable("GraphicAdvertis", Description = "图文广告管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [DataObject]
    [Description("图文广告管理")]
    public class GraphicAdvertis : BaseDalnoriaEntity<GraphicAdvertis>,IGraphicAdvertis
    {
        #region 对象操作

        /// <summary>根据主键ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static GraphicAdvertis FindByID(Int64 id)
        {
            // With more than 5000 rows a direct database query is issued; below that the whole
            // table is served from the entity cache, so small tables avoid a round trip.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }


        /// <summary>查找最大排序号</summary>
        /// <returns>存在：返回最大排序号；不存在：返回0；查询异常：返回0</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static Int32 FindMaxSortCode()
        {
            // Any failure, including an empty table, is collapsed into 0, so callers can treat 0
            // as "no sort code yet" and build the next one as max + 1.
            try
            {
                // Asks for one row (start 0, max 1) of non-deleted records ordered by SortCode
                // descending. When none match, indexing [0] on the empty list throws, and the
                // catch below turns that into 0.
                return FindAll(_.DeletionStateCode + "=0", _.SortCode + " desc ", null, 0, 1)[0].SortCode;
            }
            catch (Exception e)
            {
                return 0;
            }
        }


        /// <summary>根据名称查找,true 有，false 没有</summary>
        /// <param name="name">名称</param>
        /// <param name="id">当前ID</param>
        /// <returns>true 有，false 没有</returns>
        public static Boolean CheckExists(String name,Int64 id)
        {
            // Searches the cached entities, not the database, so the check sees whatever the cache
            // holds. Only non-deleted rows count, and the first one whose IconName equals name
            // exactly is taken.
            var model = Meta.Cache.Entities.Find(r => r.DeletionStateCode == false && r.IconName == name);

            if (model != null)
            {
                // A match that is the record being edited doesn't count as a duplicate. Example:
                // "Banner" is stored with ID 7; CheckExists("Banner", 7) gives false (saving
                // record 7 again), while CheckExists("Banner", 0) gives true (a new record would
                // clash).
                return model.ID == id ? false : true;
            }

            return false;
        }

        /// <summary>查找已启用的</summary>
        /// <returns>实体列表</returns>
        public static List<GraphicAdvertis> FindEffective()
        {
            List<GraphicAdvertis> list = null;

            // IsEffective and DeletionStateCode are bit columns, so the literals 1 and 0 stand for
            // the true/false values the Boolean properties map to.
            string where = "IsEffective=1 AND DeletionStateCode=0";
            string order = "SortCode";

            // Only these two columns are selected, so in the returned entities every other
            // property, ID and SortCode included, keeps its default value.
            string field ="IconName,IconAddress";


            // Results come ordered by SortCode ascending, the same order the paged search uses.
            list = FindAll(where, order, field, 0, 0);

            return list;

        }

        #endregion

        #region 业务操作

        /// <summary>
        /// Builds a where string from a keyword via the base class's SearchWhereByKeys. An empty or
        /// null key leaves the expression empty, which converts to the string returned.
        /// </summary>
        private static string SearchWhere(string key)
        {
            WhereExpression where = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);

            // The WhereExpression is turned into its string form here, through the conversion to
            // string that this return type requires.
            return where;
        }

        /// <summary>搜索</summary>
        /// <param name="totalPageCount"></param>
        /// <param name="searchWhere"></param>
        /// <param name="orderWhere"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static EntityList<GraphicAdvertis> SearchGraphicAdvertisByWhere(ref int totalPageCount, string searchWhere, string orderWhere = null, int pageIndex = 1, int pageSize = 1)
        {

            // The where clause is built once and shared by the count query and the page query, so
            // the total and the page always use the same filter.
            StringBuilder sbWhere = new StringBuilder();

            // Soft-deleted rows are always left out, whether or not a search term is given.
            sbWhere.AppendFormat(" {0}={1} ", _.DeletionStateCode, 0);

            if (!String.IsNullOrEmpty(searchWhere))
            {
                // The term is put into a LIKE literal on IconName after passing through SafeSql.
                // Example: searchWhere "sale" gives " DeletionStateCode=0  and IconName like
                // '%sale%' ".
                sbWhere.AppendFormat(" and {0} like '%{1}%' ", _.IconName, SafeSql(searchWhere));
            }

            // The out value gets the number of matching rows from FindCount, not a number of
            // pages; callers divide by pageSize themselves.
            totalPageCount = FindCount(sbWhere.ToString(), null, null, 0, 0);

            // pageIndex is 1-based and becomes a row offset. Example: pageIndex 3, pageSize 20
            // skips 40 rows and returns up to 20, ordered by SortCode ascending.
            return FindAll(sbWhere.ToString(), _.SortCode, null, (pageIndex - 1) * pageSize, pageSize);
        }

        #endregion

        #region 属性

        /// <summary>
        /// Primary key, filled by the database identity column. FindByID, CheckExists and the
        /// PK_GRAPHICADVERTIS index all key on it.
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
            // Assignment and the changed notification happen only when OnPropertyChanging returns
            // true; every other property setter below follows the same pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// IconName is the value CheckExists tests for duplicates among non-deleted rows and the
        /// column the paged search matches with LIKE. It is required and at most 100 characters.
        /// </summary>
        private String _IconName;
        /// <summary>应用唯一Key</summary>
        [DisplayName("应用唯一Key")]
        [Description("应用唯一Key")]
        [Required(ErrorMessage = "图标名称不能为空！")]
        [StringLength(100, ErrorMessage = "最大长度为100个字符")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "IconName", "应用唯一Key", null, "nvarchar(100)", 0, 0, true)]
        public virtual String IconName
        {
            get { return _IconName; }
            set { if (OnPropertyChanging("IconName", value)) { _IconName = value; OnPropertyChanged("IconName"); } }
        }

        private String _IconAddress;
        /// <summary>应用名称</summary>
        [DisplayName("应用名称")]
        [Description("应用名称")]
        [StringLength(100, ErrorMessage = "最大长度为100个字符")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "IconAddress", "应用名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String IconAddress
        {
            get { return _IconAddress; }
            set { if (OnPropertyChanging("IconAddress", value)) { _IconAddress = value; OnPropertyChanged("IconAddress"); } }
        }

        /// <summary>
        /// SortCode sets the display order for FindEffective and the paged search, and
        /// FindMaxSortCode reads its highest value.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "SortCode", "排序号", null, "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        /// <summary>
        /// Only rows with IsEffective true are returned by FindEffective.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "IsEffective", "是否有效(0：无效 1：有效)", null, "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// Soft-delete flag: true marks a row as deleted without removing it. All lookups except
        /// FindByID filter on false or 0.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", null, "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(7, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(8, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(9, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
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
        [BindColumn(10, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(11, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(12, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        #endregion

        #region 获取/设置 字段值

        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Reads the backing fields directly. Names that aren't one of the twelve columns
                // fall through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "IconName": return _IconName;
                    case "IconAddress": return _IconAddress;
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
                // Writes the backing fields directly, without OnPropertyChanging or
                // OnPropertyChanged, converting the object with Convert. A null value becomes 0,
                // false, an empty string or DateTime.MinValue depending on the type, and an
                // unconvertible value throws from Convert.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "IconName": _IconName = Convert.ToString(value); break;
                    case "IconAddress": _IconAddress = Convert.ToString(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }

        #endregion

        #region 字段名

        /// <summary>取得图文广告管理字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>应用唯一Key</summary>
            public static readonly Field IconName = FindByName("IconName");

            ///<summary>应用名称</summary>
            public static readonly Field IconAddress = FindByName("IconAddress");

            ///<summary>排序号</summary>
            public static readonly Field SortCode = FindByName("SortCode");

            ///<summary>是否有效(0：无效 1：有效)</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

            ///<summary>是否删除(0：未删除 1：已删除)</summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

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
            /// Each Field above is resolved by column name from the table metadata when the nested
            /// class is first used, so a name that doesn't match a mapped column leaves that field
            /// unresolved.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        #endregion
    }
}
