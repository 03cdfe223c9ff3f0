/*
 * Maps one row of the AssAdSalesMode table on the MASPBiz connection to an entity with an
 * auto-increment ID, a sales mode name and two text columns, Client and DeviceID, of up to 100
 * characters each. The properties and the string indexer share the same private fields, and the
 * nested _ class resolves each column's Field from the table metadata. FindByID serves lookups
 * from the entity cache or from the database, depending on how many rows the table holds.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Dalnoria;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>Ass.广告售卖形式</summary>
    [Serializable]
    [DataObject]
    [Description("Ass.广告售卖形式")]
    [BindIndex("PK_ASSADSALESMODE", true, "ID")]
    [BindTable("AssAdSalesMode", Description = "Ass.广告售卖形式", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AssAdSalesMode : BaseDalnoriaEntity<AssAdSalesMode>, IAssAdSalesMode
    {
        #region 属性
        private Int32 _ID;
        ///<summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "int", 10, 0, false)]
        public virtual Int32 ID
        {
            get { return _ID; }
            // The field is assigned only when OnPropertyChanging allows it, and OnPropertyChanged
            // is raised afterwards; the other setters follow the same steps.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _SalesModeName;
        ///<summary>售卖形式名称</summary>
        [DisplayName("售卖形式名称")]
        [Description("售卖形式名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "SalesModeName", "售卖形式名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SalesModeName
        {
            get { return _SalesModeName; }
            set { if (OnPropertyChanging("SalesModeName", value)) { _SalesModeName = value; OnPropertyChanged("SalesModeName"); } }
        }

        /// <summary>
        /// Text of up to 100 characters, described as a set of system IDs; this class stores it as
        /// a single string and neither splits nor checks it.
        /// </summary>
        private String _Client;
        ///<summary>系统ID集合</summary>
        [DisplayName("系统ID集合")]
        [Description("系统ID集合")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "Client", "系统ID集合", null, "nvarchar(100)", 0, 0, true)]
        public virtual String Client
        {
            get { return _Client; }
            set { if (OnPropertyChanging("Client", value)) { _Client = value; OnPropertyChanged("Client"); } }
        }

        /// <summary>
        /// Like Client, this is one string of up to 100 characters, stored as given with no
        /// parsing.
        /// </summary>
        private String _DeviceID;
        ///<summary>设备ID集合</summary>
        [DisplayName("设备ID集合")]
        [Description("设备ID集合")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "DeviceID", "设备ID集合", null, "nvarchar(100)", 0, 0, true)]
        public virtual String DeviceID
        {
            get { return _DeviceID; }
            set { if (OnPropertyChanging("DeviceID", value)) { _DeviceID = value; OnPropertyChanged("DeviceID"); } }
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
                // Exact names map to the backing fields; any other name falls through to the base
                // indexer.
                switch (name)
                {
                    case "ID" : return _ID;
                    case "SalesModeName" : return _SalesModeName;
                    case "Client" : return _Client;
                    case "DeviceID" : return _DeviceID;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // These writes skip change notification; Convert.ToInt32 turns null into 0 and
                    // throws on text that isn't a number, while the string columns go through
                    // Convert.ToString.
                    case "ID" : _ID = Convert.ToInt32(value); break;
                    case "SalesModeName" : _SalesModeName = Convert.ToString(value); break;
                    case "Client" : _Client = Convert.ToString(value); break;
                    case "DeviceID" : _DeviceID = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告售卖形式字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>售卖形式名称</summary>
            public static readonly Field SalesModeName = FindByName("SalesModeName");

            ///<summary>系统ID集合</summary>
            public static readonly Field Client = FindByName("Client");

            ///<summary>设备ID集合</summary>
            public static readonly Field DeviceID = FindByName("DeviceID");

            /// <summary>
            /// Called once for each Field when _ is first initialized, so each column is looked up
            /// in Meta.Table a single time.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展属性
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own and only runs the base validation.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="id">主键</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AssAdSalesMode FindByID(Int32 id)
        {
            // Below 1000 rows the lookup runs against the cached entities in memory; at 1000 or
            // more the ID is queried in the database.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id); // 实体缓存，不能获取建立了索引的Find
        }

        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // A null or empty key leaves the expression with no conditions.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion
    }
}
