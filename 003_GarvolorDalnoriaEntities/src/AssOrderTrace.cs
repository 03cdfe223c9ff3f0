/*
 * Maps the AssOrderTrace table, which links an ad order to a trace site by their IDs. The ADOrder
 * navigation property loads the order on first read and marks the attempt in Dirtys so it is not
 * repeated. FindByID and FindAllByADOrderID read the entity cache below 1000 rows and the database
 * from 1000 rows on. FindByADOrderID applies the same order filter but always queries the
 * database.
 */
using System;
using System.Linq;
using System.Web;
using NewLife.Log;
using XCode;
using XCode.Configuration;
using System.Web.Script.Serialization;
using XCode.Cache;
using System.ComponentModel;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    using Garvolor.Framework.Common;

    /// <summary>订单监测关系表</summary>
    [Serializable]
    [DataObject]
    [Description("订单监测关系表")]
    [BindIndex("IX_AssOrderTrace_ADOrderID", false, "ADOrderID")]
    [BindIndex("PK_ASSORDERTRACE", true, "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindTable("AssOrderTrace", Description = "订单监测关系表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AssOrderTrace : BaseDalnoriaEntity<AssOrderTrace>, IAssOrderTrace
    {
        #region 对象操作

        /// <summary>
        /// Validation hook that adds no checks beyond the base entity's, to which it passes isNew.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            /* 检查数据格式是否正确 */
            base.Valid(isNew);
        }

        #region 扩展属性

        /// <summary>广告订单</summary>
        [NonSerialized]
        private ADOrder _ADOrder;

        /// <summary>广告订单</summary>
        [System.Xml.Serialization.XmlIgnore]
        public ADOrder ADOrder
        {
            get
            {
                // Loads the order only for a positive ADOrderID and only once. The "ADOrder" key
                // in Dirtys marks the attempt even when no order is found.
                if (_ADOrder == null && ADOrderID > 0 && !Dirtys.ContainsKey("ADOrder"))
                {
                    _ADOrder = ADOrder.FindByID(ADOrderID);
                    Dirtys["ADOrder"] = true;
                }
                return _ADOrder;
            }
            // Setting the order leaves ADOrderID and the Dirtys marker unchanged.
            set { _ADOrder = value; }
        }
        #endregion

        #region 扩展查询

        /// <summary>根据ID查找</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AssOrderTrace FindByID(Int64 id)
        {
            // Queries the database once the table reaches 1000 rows; below that, it searches the
            // cached entity list.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告订单ID查找</summary>
        /// <param name="adorderid">广告订单</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssOrderTrace> FindAllByADOrderID(Int64 adorderid)
        {
            // Same 1000-row switch between the database and the cached list.
            if (Meta.Count >= 1000)
                return FindAll(_.ADOrderID, adorderid);
            else
                return Meta.Cache.Entities.FindAll(_.ADOrderID, adorderid);
        }
        #endregion

        #region 高级查询

        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns>查询条件</returns>
        private static String SearchWhere(String key)
        {
            // An empty or null key adds no conditions. Otherwise SearchWhereByKeys fills the
            // expression's builder before it is returned as a String.
            var exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        /// <summary>
        /// 按照广告订单ID查找订单监测站点
        /// </summary>
        public static EntityList<AssOrderTrace> FindByADOrderID(long adorderid)
        {
            // Unlike FindAllByADOrderID, this skips the cache and always runs a database query, so
            // it reflects the current table contents whatever its size.
            EntityList<AssOrderTrace> list = FindAll(_.ADOrderID, adorderid);
            return list;
        }


        #endregion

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
            // Stores the value only when OnPropertyChanging allows it, then raises
            // OnPropertyChanged; the other properties follow the same pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _ADOrderID;
        /// <summary>广告订单ID</summary>
        [DisplayName("广告订单ID")]
        [Description("广告订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "ADOrderID", "广告订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID
        {
            get { return _ADOrderID; }
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        /// <summary>
        /// Plain ID of the trace site, with no navigation property.
        /// </summary>
        private Int64 _TraceSiteID;
        /// <summary>监测站点ID</summary>
        [DisplayName("监测站点ID")]
        [Description("监测站点ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "TraceSiteID", "监测站点ID", null, "bigint", 19, 0, false)]
        public virtual Int64 TraceSiteID
        {
            get { return _TraceSiteID; }
            set { if (OnPropertyChanging("TraceSiteID", value)) { _TraceSiteID = value; OnPropertyChanged("TraceSiteID"); } }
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
                // Returns the backing field for ID, ADOrderID or TraceSiteID and defers other
                // names to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADOrderID": return _ADOrderID;
                    case "TraceSiteID": return _TraceSiteID;
                    default: return base[name];
                }
            }
            set
            {
                // Writes the fields through Convert.ToInt64, where null becomes 0, without the
                // property-change calls.
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "TraceSiteID": _TraceSiteID = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得订单监测关系表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            /// <summary>监测站点ID</summary>
            public static readonly Field TraceSiteID = FindByName("TraceSiteID");

            /// <summary>
            /// Resolves each field from the table metadata when _ is first initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
