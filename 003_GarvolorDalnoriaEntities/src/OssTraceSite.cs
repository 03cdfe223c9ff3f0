/*
 * Maps the OssTraceSite table through XCode, holding one row per monitoring site with its URL,
 * flags, audit stamps, sort order and trace type. Typed properties raise change notifications
 * through the base entity, while the string indexer gives name-based access to the same backing
 * fields. The nested field table resolves column metadata once, and the query helpers use it to
 * build lookups, paged keyword searches and the list of enabled sites. Valid stamps the creation
 * time on inserts that did not set one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 第三方监测
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("第三方监测")]
    [BindIndex("PK_OSSTRACESITE", true, "ID")]
    [BindTable("OssTraceSite", Description = "第三方监测", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class OssTraceSite : BaseDalnoriaEntity<OssTraceSite>, IOssTraceSite
    {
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
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true. Otherwise the assignment is silently dropped. Every property below
            // follows this same pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _WebsiteName;
        /// <summary>监测站点名</summary>
        [DisplayName("监测站点名")]
        [Description("监测站点名")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "WebsiteName", "监测站点名", null, "nvarchar(100)", 0, 0, true)]
        public virtual String WebsiteName
        {
            get { return _WebsiteName; }
            set { if (OnPropertyChanging("WebsiteName", value)) { _WebsiteName = value; OnPropertyChanged("WebsiteName"); } }
        }

        private String _TraceUrl;
        /// <summary>监测站点URL</summary>
        [DisplayName("监测站点URL")]
        [Description("监测站点URL")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(3, "TraceUrl", "监测站点URL", null, "nvarchar(300)", 0, 0, true)]
        public virtual String TraceUrl
        {
            get { return _TraceUrl; }
            set { if (OnPropertyChanging("TraceUrl", value)) { _TraceUrl = value; OnPropertyChanged("TraceUrl"); } }
        }

        private Boolean _IsNeed;
        /// <summary>是否必选</summary>
        [DisplayName("是否必选")]
        [Description("是否必选")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(4, "IsNeed", "是否必选", "0", "bit", 0, 0, false)]
        public virtual Boolean IsNeed
        {
            get { return _IsNeed; }
            // The BindColumn default of "0" is the database-side default for this column, so a new
            // row is not required unless the flag is set.
            set { if (OnPropertyChanging("IsNeed", value)) { _IsNeed = value; OnPropertyChanged("IsNeed"); } }
        }

        private Boolean _IsEffective;
        /// <summary>是否启用</summary>
        [DisplayName("是否启用")]
        [Description("是否启用")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "IsEffective", "是否启用", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            // The BindColumn default of "1" means rows start out enabled in the database, and
            // GetEffectiveInfo returns only rows where this flag is 1.
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(6, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(7, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(8, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(9, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(10, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(11, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        private Int64 _SortNum;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(12, "SortNum", "排序号", null, "bigint", 19, 0, false)]
        public virtual Int64 SortNum
        {
            get { return _SortNum; }
            set { if (OnPropertyChanging("SortNum", value)) { _SortNum = value; OnPropertyChanged("SortNum"); } }
        }

        private Int32 _TraceType;
        /// <summary>监测类型（1：展示2：点击）</summary>
        [DisplayName("监测类型1：展示2：点击")]
        [Description("监测类型（1：展示2：点击）")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(13, "TraceType", "监测类型（1：展示2：点击）", null, "int", 10, 0, false)]
        public virtual Int32 TraceType
        {
            get { return _TraceType; }
            set { if (OnPropertyChanging("TraceType", value)) { _TraceType = value; OnPropertyChanged("TraceType"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Each case returns the raw backing field. Names not listed, including any
                // misspelled or differently cased name, fall through to the base entity indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "WebsiteName": return _WebsiteName;
                    case "TraceUrl": return _TraceUrl;
                    case "IsNeed": return _IsNeed;
                    case "IsEffective": return _IsEffective;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    case "SortNum": return _SortNum;
                    case "TraceType": return _TraceType;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields through Convert. This skips
                // OnPropertyChanging and OnPropertyChanged, so no change notification is raised
                // here. A null value becomes 0 or false for the numeric and boolean columns.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "WebsiteName": _WebsiteName = Convert.ToString(value); break;
                    case "TraceUrl": _TraceUrl = Convert.ToString(value); break;
                    case "IsNeed": _IsNeed = Convert.ToBoolean(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    case "SortNum": _SortNum = Convert.ToInt64(value); break;
                    case "TraceType": _TraceType = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>监测站点名</summary>
            public static readonly Field WebsiteName = FindByName("WebsiteName");

            ///<summary>监测站点URL</summary>
            public static readonly Field TraceUrl = FindByName("TraceUrl");

            ///<summary>是否必选</summary>
            public static readonly Field IsNeed = FindByName("IsNeed");

            ///<summary>是否启用</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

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

            ///<summary>排序号</summary>
            public static readonly Field SortNum = FindByName("SortNum");

            ///<summary>监测类型（1：展示2：点击）</summary>
            public static readonly Field TraceType = FindByName("TraceType");

            /// <summary>
            /// Each static Field above is looked up by column name in Meta.Table when the nested
            /// class is first used. Search builds its ORDER BY text from them, and FindByID and
            /// Valid use them as keys.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 验证数据

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
            // Only inserts are stamped, and only when CreatedOn was not assigned beforehand, since
            // Dirtys records which fields were set. Updates never touch CreatedOn, and ModifiedOn
            // is not filled in here.
            if (isNew && !Dirtys[_.CreatedOn]) CreatedOn = DateTime.Now;
        }
        #endregion

        #region 查询

        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static OssTraceSite FindByID(Int64 id)
        {
            // With 1000 or more rows the lookup goes to the database. Below that, it searches the
            // in-memory entity cache. For example, a table of 999 rows is answered from the cache.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else return Meta.Cache.Entities.Find(_.ID, id);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<OssTraceSite> Search(string oprationWhere, string orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            EntityList<OssTraceSite> list = null;
            try
            {

                if (string.IsNullOrEmpty(orderClause))
                {
                    // When no order is given, rows sort by SortNum ascending, then the newest
                    // modification, then the newest creation. This matches the SortNum ordering
                    // used by GetEffectiveInfo.
                    orderClause = _.SortNum + " asc," + _.ModifiedOn + " DESC," + _.CreatedOn + " DESC";
                }
                if (null != oprationWhere)
                {
                    // The keyword is turned into a LIKE filter on the site name, with single
                    // quotes doubled so that the keyword O'Neil becomes O''Neil inside the
                    // literal. Only null skips the filter. An empty string still produces a LIKE
                    // '%%' clause.
                    oprationWhere = string.Format("WebSiteName like'%{0}%'", oprationWhere.Replace("'", "''"));
                }
                // The page count comes from the total match count for the same filter and from
                // pageSize, and it is written back through the ref parameter before the page
                // itself is fetched.
                totalPageCount = GetPageCount(SearchCount(oprationWhere, null, 0, 0), pageSize);
                // Rows to skip are (pageIndex - 1) * pageSize, so pageIndex 3 with pageSize 20
                // skips 40 rows and returns up to 20. With the defaults of 1 and 1, the first
                // matching row is returned.
                list = FindAll(oprationWhere, orderClause, null, (pageIndex - 1) * pageSize, pageSize);
            }
            catch (Exception ex)
            {
                throw;
            }
            return list;

        }
        private static String SearchWhere(String key)
        {
            // An empty or null key leaves the expression empty. Otherwise SearchWhereByKeys adds
            // key conditions to its builder, and the expression is returned as its string form.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }

        /// <summary>
        /// 获取已启用的监测站点
        /// </summary>
        /// <returns></returns>
        public static List<OssTraceSite> GetEffectiveInfo()
        {
            var list = new List<OssTraceSite>();
            // The full SQL text selects only enabled rows, ordered ascending by SortNum. The list
            // allocated just above is replaced by the FindAll result.
            string strSql = "select * from OssTraceSite where IsEffective=1 order by SortNum";
            list = FindAll(strSql);
            return list;
        }
        #endregion
    }
}
