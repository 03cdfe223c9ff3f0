/*
 * Maps the ADPPSDKCreativeManner table, where each row links one SDK record (Adppsdkid) to one
 * creative form type ID, onto an entity with a lazily loaded Adppsdk. The typed properties and the
 * string indexer share the same private fields, and the nested _ class turns property names into
 * Field objects for the lookups. Lookups search the entity cache while the table holds fewer than
 * 1000 rows and query the database from 1000 rows on.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>SDK创意形式关系管理</summary>
    [Serializable]
    [DataObject]
    [Description("SDK创意形式关系管理")]
    [BindIndex("PK_ADPPSDKCREATIVEMANNER", true, "ID")]
    [BindIndex("IX_ADPPSDKCreativeManner_ADPPSDKID", false, "ADPPSDKID")]
    [BindRelation("ADPPSDKID", false, "ADPPSDK", "ID")]
    [BindTable("ADPPSDKCreativeManner", Description = "SDK创意形式关系管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPPSDKCreativeManner : BaseDalnoriaEntity<ADPPSDKCreativeManner>, IADPPSDKCreativeManner
    {
        #region 属性

        /// <summary>
        /// Cached SDK record, kept out of serialization so only the Adppsdkid value is carried.
        /// </summary>
        [NonSerialized]
        private Adppsdk _Adppsdk;
        /// <summary>ADPPSDK</summary>
        [XmlIgnore]
        public Adppsdk Adppsdk
        {
            get
            {
                // Loads the SDK record at most once: the Dirtys entry is set even when FindByID
                // returns null, and an Adppsdkid of 0 or less never triggers a lookup. Assigning
                // the property skips the lookup but does not set the marker.
                if (_Adppsdk == null && Adppsdkid > 0 && !Dirtys.ContainsKey("Adppsdk"))
                {
                    _Adppsdk = Adppsdk.FindByID(Adppsdkid);
                    Dirtys["Adppsdk"] = true;
                }
                return _Adppsdk;
            }
            set { _Adppsdk = value; }
        }
        #endregion

        #region 数据属性
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _Adppsdkid;
        /// <summary>SDKID</summary>
        [DisplayName("SDKID")]
        [Description("SDKID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "ADPPSDKID", "SDKID", null, "bigint", 19, 0, false)]
        public virtual Int64 Adppsdkid
        {
            get { return _Adppsdkid; }
            // The property name Adppsdkid is bound to the column ADPPSDKID; the indexer and the _
            // fields use the property name.
            set { if (OnPropertyChanging("Adppsdkid", value)) { _Adppsdkid = value; OnPropertyChanged("Adppsdkid"); } }
        }

        private Int32 _CreativeMannerTypeID;
        /// <summary>创意形式ID</summary>
        [DisplayName("创意形式ID")]
        [Description("创意形式ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "CreativeMannerTypeID", "创意形式ID", null, "int", 10, 0, false)]
        public virtual Int32 CreativeMannerTypeID
        {
            get { return _CreativeMannerTypeID; }
            set { if (OnPropertyChanging("CreativeMannerTypeID", value)) { _CreativeMannerTypeID = value; OnPropertyChanged("CreativeMannerTypeID"); } }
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
                switch (name)
                {
                    case "ID": return _ID;
                    case "Adppsdkid": return _Adppsdkid;
                    case "CreativeMannerTypeID": return _CreativeMannerTypeID;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Writes fields without the change notifications the property setters raise;
                    // Convert maps null to 0 and throws on a value it cannot convert.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "Adppsdkid": _Adppsdkid = Convert.ToInt64(value); break;
                    case "CreativeMannerTypeID": _CreativeMannerTypeID = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得SDK创意形式关系管理字段信息的快捷方式</summary>
        public class _
        {
            public static readonly Field ID = FindByName("ID");
            public static readonly Field Adppsdkid = FindByName("Adppsdkid");
            public static readonly Field CreativeMannerTypeID = FindByName("CreativeMannerTypeID");

            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPSDKCreativeManner FindByID(Int64 id)
        {
            // The cache is searched only below 1000 rows, so a table of 999 rows is served from
            // memory and one of 1000 goes to the database, a lower threshold than the 5000 rows
            // used by ADPPSDKAPPStatistics.
            if (Meta.Count < 1000) // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
            else
                return Find(_.ID, id);
        }

        /// <summary>根据Adppsdk查找</summary>
        /// <param name="adppsdkid">Adppsdk</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPSDKCreativeManner> FindAllByAdppsdkid(Int64 adppsdkid)
        {
            // Uses the same 1000-row switch as FindByID and returns every link row for the given
            // SDK ID.
            if (Meta.Count < 1000) // 实体缓存
                return Meta.Cache.Entities.FindAll(_.Adppsdkid, adppsdkid);
            else
                return FindAll(_.Adppsdkid, adppsdkid);
        }

        /// <summary>
        /// A null or empty key gives an empty WHERE text; otherwise SearchWhereByKeys adds
        /// conditions to the expression's builder before it is returned as a string.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression where = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(where.Builder, key);

            return where;
        }
        #endregion
    }
}
