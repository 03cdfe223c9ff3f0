/*
 * Maps the OssTraceSitePara table through XCode, where each row pairs a TraceSiteID with a ParaID
 * under its own auto-increment ID. Typed properties raise change notifications through the base
 * entity, and the string indexer reads and writes the same three backing fields by column name.
 * The nested field table resolves column metadata once for use in lookups. FindByID chooses
 * between the entity cache and a database query by table size.
 */
using System;
using System.ComponentModel;
using System.Linq;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 第三方监测站点参数关系表
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("第三方监测站点参数关系表")]
    [BindIndex("PK_OSSTRACESITEPARA", true, "ID")]
    [BindTable("OssTraceSitePara", Description = "第三方监测站点参数关系表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class OssTraceSitePara : BaseDalnoriaEntity<OssTraceSitePara>, IOssTraceSitePara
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
            // returns true, and the other two properties follow the same pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _TraceSiteID;
        /// <summary>监测站点ID</summary>
        [DisplayName("监测站点ID")]
        [Description("监测站点ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "TraceSiteID", "监测站点ID", null, "bigint", 19, 0, false)]
        public virtual Int64 TraceSiteID
        {
            get { return _TraceSiteID; }
            set { if (OnPropertyChanging("TraceSiteID", value)) { _TraceSiteID = value; OnPropertyChanged("TraceSiteID"); } }
        }

        private Int32 _ParaID;
        /// <summary>参数ID</summary>
        [DisplayName("参数ID")]
        [Description("参数ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "ParaID", "参数ID", null, "int", 10, 0, false)]
        public virtual Int32 ParaID
        {
            get { return _ParaID; }
            set { if (OnPropertyChanging("ParaID", value)) { _ParaID = value; OnPropertyChanged("ParaID"); } }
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
                // Unknown names fall through to the base entity indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "TraceSiteID": return _TraceSiteID;
                    case "ParaID": return _ParaID;
                    default: return base[name];
                }
            }
            set
            {
                // Writes bypass the property setters, so no change notification is raised, and
                // Convert turns a null value into 0.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "TraceSiteID": _TraceSiteID = Convert.ToInt64(value); break;
                    case "ParaID": _ParaID = Convert.ToInt32(value); break;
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

            ///<summary>监测站点ID</summary>
            public static readonly Field TraceSiteID = FindByName("TraceSiteID");

            ///<summary>参数ID</summary>
            public static readonly Field ParaID = FindByName("ParaID");

            /// <summary>
            /// The static Field entries are resolved from Meta.Table by column name on first use of
            /// the nested class, and FindByID keys its lookups on them.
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
            // No table-specific checks or defaults are added. Validation is left entirely to the
            // base entity.
            base.Valid(isNew);
        }
        #endregion

        #region 查询

        /// <summary>根据ID查找</summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static OssTraceSitePara FindByID(Int64 id)
        {
            // Tables with 1000 or more rows are queried directly, and smaller ones are searched in
            // the cached entity list.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else return Meta.Cache.Entities.Find(_.ID, id);
        }
        private static String SearchWhere(String key)
        {
            // A null or empty key yields an empty expression. Otherwise SearchWhereByKeys fills
            // the builder before the expression is returned as a string.
            var exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion
    }
}
