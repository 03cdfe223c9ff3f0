/*
 * Maps rows of the SQL Server table ADPPSDKShowManner on connection MASPBiz, each linking an SDK
 * id to a show-manner type id. The properties and the string indexer share the backing fields, but
 * only the properties raise change events. The Adppsdk property loads the related SDK once, on
 * first read. FindByID and FindAllByAdppsdkid pick the database or the entity cache by row count.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Garvolor.Framework.Common;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// SDK展现形式关系管理
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("SDK展现形式关系管理")]
    [BindIndex("IX_ADPPSDKShowManner_ADPPSDKID", false, "ADPPSDKID")]
    [BindIndex("PK_ADPPSDKSHOWMANNER", true, "ID")]
    [BindRelation("ADPPSDKID", false, "ADPPSDK", "ID")]
    [BindTable("ADPPSDKShowManner", Description = "SDK展现形式关系管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public partial class ADPPSDKShowManner : BaseDalnoriaEntity<ADPPSDKShowManner>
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
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// The property Adppsdkid maps to the column ADPPSDKID; the indexer key and the Field
        /// handle use the spelling Adppsdkid.
        /// </summary>
        private Int64 _Adppsdkid;
        /// <summary>SDKID</summary>
        [DisplayName("SDKID")]
        [Description("SDKID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "ADPPSDKID", "SDKID", null, "bigint", 19, 0, false)]
        public virtual Int64 Adppsdkid
        {
            get { return _Adppsdkid; }
            // Stores the value and reports the change only when OnPropertyChanging allows it; ID
            // and ShowMannerTypeID do the same.
            set { if (OnPropertyChanging("Adppsdkid", value)) { _Adppsdkid = value; OnPropertyChanged("Adppsdkid"); } }
        }

        /// <summary>
        /// A 32-bit int, unlike the bigint id columns, so the indexer converts it with
        /// Convert.ToInt32.
        /// </summary>
        private Int32 _ShowMannerTypeID;
        /// <summary>展现形式</summary>
        [DisplayName("展现形式")]
        [Description("展现形式")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "ShowMannerTypeID", "展现形式", null, "int", 10, 0, false)]
        public virtual Int32 ShowMannerTypeID
        {
            get { return _ShowMannerTypeID; }
            set { if (OnPropertyChanging("ShowMannerTypeID", value)) { _ShowMannerTypeID = value; OnPropertyChanged("ShowMannerTypeID"); } }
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
                    case "ShowMannerTypeID": return _ShowMannerTypeID;
                    default: return base[name];
                }
            }
            // Sets fields without change events. A null converts to 0, and a value that is not
            // numeric or falls outside the target range throws.
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "Adppsdkid": _Adppsdkid = Convert.ToInt64(value); break;
                    case "ShowMannerTypeID": _ShowMannerTypeID = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 对象操作

        [NonSerialized]
        private Adppsdk _Adppsdk;/// <summary>SDKID</summary>
        [XmlIgnore]
        public Adppsdk Adppsdk
        {
            get
            {
                // Looked up at most once per entity, because the Dirtys flag is set even when
                // FindByID finds nothing; an id of 0 or less skips the lookup.
                if (_Adppsdk == null && Adppsdkid > 0 && !Dirtys.ContainsKey("Adppsdk"))
                {
                    _Adppsdk = Garvolor.Dalnoria.Entities.Adppsdk.FindByID(Adppsdkid);
                    Dirtys["Adppsdk"] = true;
                }
                return _Adppsdk;
            }
            // Replaces the cached SDK only; Adppsdkid is not changed.
            set { _Adppsdk = value; }
        }

        /// <summary>根据主键查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPPSDKShowManner FindByID(Int64 id)
        {
            // The threshold here is strictly above 5000: with 5000 rows the cache is searched, and
            // with 5001 rows the table is queried.
            if( Meta.Count > 5000)
                return Find( _.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据SDKID查找</summary>
        /// <param name="adppsdkid">SDKID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPPSDKShowManner> FindAllByAdppsdkid(Int64 adppsdkid)
        {
            // Same rule as FindByID: more than 5000 rows queries the table, otherwise the cached
            // list is filtered by SDK id.
            if( Meta.Count > 5000)
                return FindAll(_.Adppsdkid, adppsdkid);

            // 单对象缓存
            return Meta.Cache.Entities.FindAll(_.Adppsdkid, adppsdkid);
        }
        #endregion
        #region 扩展属性
        #endregion

        #region 扩展查询
        #endregion

        #region 高级查询


        #endregion

        #region 业务
        #endregion

        #region 字段名
        /// <summary>取得SDK展现形式关系管理字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Maps property names to Field metadata; the fields below are resolved once, when _ is
            /// first used.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            public static readonly Field ID = FindByName("ID");
            public static readonly Field Adppsdkid = FindByName("Adppsdkid");
            public static readonly Field ShowMannerTypeID = FindByName("ShowMannerTypeID");
        }
        #endregion
    }
}
