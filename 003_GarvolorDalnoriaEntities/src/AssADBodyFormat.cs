using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using NewLife;
using NewLife.Log;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告订单ADBody格式</summary>
    [Serializable]
    [DataObject]
    [Description("广告订单ADBody格式")]
    [BindIndex("PK_ASSADBODYFORMAT", true, "ID")]
    [BindIndex("IX_AssADBodyFormat_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_AssADBodyFormat_ADCreativeID", false, "ADCreativeID")]
    [BindRelation("ADCreativeID", false, "ADCreative", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindTable("AssADBodyFormat", Description = "广告订单ADBody格式", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AssADBodyFormat : BaseDalnoriaEntity<AssADBodyFormat>,IAssADBodyFormat
    {
        #region 对象操作﻿
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新插入数据</param>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性﻿
        [NonSerialized]
        ADCreative _ADCreative;
        /// <summary>广告创意</summary>
        [XmlIgnore]
        public ADCreative ADCreative
        {
            get
            {
                if (_ADCreative == null && ADCreativeID > 0 && !Dirtys.ContainsKey("ADCreative"))
                {
                    _ADCreative = ADCreative.FindByID(ADCreativeID);
                    Dirtys["ADCreative"] = true;
                }
                return _ADCreative;
            }
            set { _ADCreative = value; }
        }
        [NonSerialized]
        ADOrder _ADOrder;
        /// <summary>广告订单</summary>
        [XmlIgnore]
        public ADOrder ADOrder
        {
            get
            {
                if (_ADOrder == null && ADOrderID > 0 && !Dirtys.ContainsKey("ADOrder"))
                {
                    _ADOrder = ADOrder.FindByID(ADOrderID);
                    Dirtys["ADOrder"] = true;
                }
                return _ADOrder;
            }
            set { _ADOrder = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AssADBodyFormat FindByID(Int64 id)
        {
            //// 实体缓存
            if (Meta.Count >= 1000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>根据广告创意ID查找</summary>
        /// <param name="adcreativeid">广告创意ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssADBodyFormat> FindAllByADCreativeID(Int64 adcreativeid)
        {
            // 实体缓存
            if (Meta.Count >= 1000) return FindAll(_.ADCreativeID, adcreativeid);

            return Meta.Cache.Entities.FindAll(_.ADCreativeID, adcreativeid);
        }

        /// <summary>根据广告订单ID查找</summary>
        /// <param name="adorderid">广告订单ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<AssADBodyFormat> FindAllByADOrderID(Int64 adorderid)
        {
            // 实体缓存
            if (Meta.Count >= 1000) return FindAll(_.ADOrderID, adorderid);

            return Meta.Cache.Entities.FindAll(_.ADOrderID, adorderid);
        }
        #endregion
        #region 扩展查询
        /// <summary>构造全文检索条件</summary>
        /// <param name="key">全文检索条件</param>
        /// <returns>查询条件</returns>
        static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();


            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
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

        private Int64 _ADCreativeID;
        /// <summary>创意ID</summary>
        [DisplayName("创意ID")]
        [Description("创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADCreativeID", "创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADCreativeID
        {
            get { return _ADCreativeID; }
            set { if (OnPropertyChanging("ADCreativeID", value)) { _ADCreativeID = value; OnPropertyChanged("ADCreativeID"); } }
        }

        private String _Json;
        /// <summary>Json</summary>
        [DisplayName("Json")]
        [Description("Json")]
        [DataObjectField(false, false, false, 4000)]
        [BindColumn(4, "Json", "Json", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String Json
        {
            get { return _Json; }
            set { if (OnPropertyChanging("Json", value)) { _Json = value; OnPropertyChanged("Json"); } }
        }

        private String _Xml;
        /// <summary>xml</summary>
        [DisplayName("xml")]
        [Description("xml")]
        [DataObjectField(false, false, false, 4000)]
        [BindColumn(5, "Xml", "xml", null, "nvarchar(4000)", 0, 0, true)]
        public virtual String Xml
        {
            get { return _Xml; }
            set { if (OnPropertyChanging("Xml", value)) { _Xml = value; OnPropertyChanged("Xml"); } }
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
                    case "ADOrderID": return _ADOrderID;
                    case "ADCreativeID": return _ADCreativeID;
                    case "Json": return _Json;
                    case "Xml": return _Xml;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADCreativeID": _ADCreativeID = Convert.ToInt64(value); break;
                    case "Json": _Json = Convert.ToString(value); break;
                    case "Xml": _Xml = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告订单ADBody格式字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            /// <summary>创意ID</summary>
            public static readonly Field ADCreativeID = FindByName("ADCreativeID");

            /// <summary>Json</summary>
            public static readonly Field Json = FindByName("Json");

            /// <summary>xml</summary>
            public static readonly Field Xml = FindByName("Xml");

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
