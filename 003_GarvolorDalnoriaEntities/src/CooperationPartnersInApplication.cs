/*
 * Which system applications a cooperation partner is shown in (CooperationPartnersInApplication);
 * SystemApplication finds and deletes them by SystemApplicationID.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>合作伙伴应用中间表</summary>
    [Serializable]
    [DataObject]
    [Description("合作伙伴应用中间表")]
    [BindIndex("PK_COOPERATIONPARTNERSINAPPLICATION", true, "ID")]
    [BindIndex("IX_CooperationPartnersInApplication_SystemApplicationID", false, "SystemApplicationID")]
    [BindRelation("SystemApplicationID", false, "SystemApplication", "ID")]
    [BindRelation("CooperationPartnersID", false, "CooperationPartners", "ID")]
    [BindTable("CooperationPartnersInApplication", Description = "合作伙伴应用中间表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class CooperationPartnersInApplication : BaseDalnoriaEntity<CooperationPartnersInApplication>, ICooperationPartnersInApplication
    {
        #region 扩展查询
        /// <summary>根据SystemApplicationID查找</summary>
        /// <param name="systemapplicationid">系统应用ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<CooperationPartnersInApplication> FindAllBySystemApplicationID(Int64 systemapplicationid)
        {
            if (Meta.Count > 5000) return FindAll(_.SystemApplicationID, systemapplicationid);
            return Meta.Cache.Entities.FindAll(_.SystemApplicationID, systemapplicationid);
        }
        #endregion

        #region 属性
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID(自增列)")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int64 _SystemApplicationID;
        /// <summary>系统应用ID</summary>
        [DisplayName("系统应用ID")]
        [Description("系统应用ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "SystemApplicationID", "系统应用ID", null, "bigint", 19, 0, false)]
        public virtual Int64 SystemApplicationID
        {
            get { return _SystemApplicationID; }
            set { if (OnPropertyChanging("SystemApplicationID", value)) { _SystemApplicationID = value; OnPropertyChanged("SystemApplicationID"); } }
        }

        private Int64 _CooperationPartnersID;
        /// <summary>合作伙伴ID</summary>
        [DisplayName("合作伙伴ID")]
        [Description("合作伙伴ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "CooperationPartnersID", "合作伙伴ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CooperationPartnersID
        {
            get { return _CooperationPartnersID; }
            set { if (OnPropertyChanging("CooperationPartnersID", value)) { _CooperationPartnersID = value; OnPropertyChanged("CooperationPartnersID"); } }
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
                    case "SystemApplicationID": return _SystemApplicationID;
                    case "CooperationPartnersID": return _CooperationPartnersID;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "SystemApplicationID": _SystemApplicationID = Convert.ToInt64(value); break;
                    case "CooperationPartnersID": _CooperationPartnersID = Convert.ToInt64(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得合作伙伴应用中间表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>系统应用ID</summary>
            public static readonly Field SystemApplicationID = FindByName("SystemApplicationID");

            /// <summary>合作伙伴ID</summary>
            public static readonly Field CooperationPartnersID = FindByName("CooperationPartnersID");

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
