using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using NewLife.Reflection;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告订单实际结算明细表</summary>
    [Serializable]
    [DataObject]
    [Description("广告订单实际结算明细表")]
    [BindIndex("IX_ADOrderPaymentDetails_AdvertisersID", false, "AdvertisersID")]
    [BindIndex("PK_ADORDERPAYMENTDETAILS", true, "ID")]
    [BindIndex("IX_ADOrderPaymentDetails_ADOrderID", false, "ADOrderID")]
    [BindIndex("IX_ADOrderPaymentDetails_ADOrderCreativeID", false, "ADOrderCreativeID")]
    [BindIndex("IX_ADOrderPaymentDetails_ADOrderCreativeCode", false, "ADOrderCreativeCode")]
    [BindTable("ADOrderPaymentDetails", Description = "广告订单实际结算明细表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    [BindRelation("AdvertisersID", false, "Advertisers", "ID")]
    [BindRelation("ADOrderID", false, "ADOrder", "ID")]
    [BindRelation("ADOrderCreativeCode", false, "ADOrderCreative", "ADOrderCreativeCode")]
    [BindRelation("ADOrderCreativeID", false, "ADOrderCreative", "ID")]
    public class ADOrderPaymentDetails : BaseDalnoriaEntity<ADOrderPaymentDetails>, IADOrderPaymentDetails
    {
        #region 对象操作﻿

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否新对象</param>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
            //广告订单实际结算金额保留6位小数
            if (Dirtys[_.CostAmount]) CostAmount = Math.Round(CostAmount, 6);
            if (Dirtys[_.PaymentAmount]) PaymentAmount = Math.Round(PaymentAmount, 6);
            
        }
        #endregion

        #region 扩展属性

        [NonSerialized]
        private ADOrder _ADOrder;
        /// <summary>
        /// 广告订单实际结算
        /// </summary>
        [XmlIgnore]
        public ADOrder ADOrder
        {
            get
            {
                if (_ADOrder == null && ADOrderID > 0 && !Dirtys.ContainsKey("ADOrder"))
                {
                    _ADOrder = Garvolor.Dalnoria.Entities.ADOrder.FindByID(ADOrderID);
                    Dirtys["ADOrder"] = true;
                }
                return _ADOrder;
            }
            set { _ADOrder = value; }
        }

        [NonSerialized]
        private ADOrderCreative _ADOrderCreative;
        /// <summary>
        /// 广告订单创意实际结算
        /// </summary>
        [XmlIgnore]
        public ADOrderCreative ADOrderCreative
        {
            get
            {
                if (_ADOrderCreative == null && ADOrderCreativeID > 0 && !Dirtys.ContainsKey("ADOrderCreative"))
                {
                    _ADOrderCreative = Garvolor.Dalnoria.Entities.ADOrderCreative.FindByID(ADOrderCreativeID);
                    Dirtys["ADOrderCreative"] = true;
                }
                return _ADOrderCreative;
            }
            set { _ADOrderCreative = value; }
        }


        [NonSerialized]
        private Advertisers _Advertisers;
        /// <summary>
        /// 广告主信息
        /// </summary>
        [XmlIgnore]
        public Advertisers Advertisers
        {
            get
            {
                if (_Advertisers == null && AdvertisersID > 0 && !Dirtys.ContainsKey("Advertisers"))
                {
                    _Advertisers = Garvolor.Dalnoria.Entities.Advertisers.FindByID(AdvertisersID);
                    Dirtys["Advertisers"] = true;
                }
                return _Advertisers;
            }
            set { _Advertisers = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADOrderPaymentDetails FindByID(Int64 id)
        {
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
                
            else
                // 实体缓存
                return Meta.Cache.Entities.Find(_.ID, id);
                
        }

        /// <summary>根据广告订单查询广告下单结算</summary>
        /// <param name="adorderid">广告订单id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderPaymentDetails> FindAllByADOrderID(Int64 adorderid)
        {
            // 实体缓存
            if (Meta.Count >= 1000) return FindAll(_.ADOrderID, adorderid);

            return Meta.Cache.Entities.FindAll(_.ADOrderID, adorderid);
        }

        /// <summary>根据广告订单创意查询广告下单结算</summary>
        /// <param name="adordercreativeid">广告订单创意id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderPaymentDetails> FindAllByADOrderCreativeID(Int64 adordercreativeid)
        {
            // 实体缓存
            if (Meta.Count >= 1000) return FindAll(_.ADOrderCreativeID, adordercreativeid);

            return Meta.Cache.Entities.FindAll(_.ADOrderCreativeID, adordercreativeid);
        }

        /// <summary>根据广告订单创意查询广告下单结算</summary>
        /// <param name="adordercreativecode">广告订单创意编码</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderPaymentDetails> FindAllByADOrderCreativeCode(string adordercreativecode)
        {
            // 实体缓存
            if (Meta.Count >= 1000) return FindAll(_.ADOrderCreativeCode, adordercreativecode);

            return Meta.Cache.Entities.FindAll(_.ADOrderCreativeCode, adordercreativecode);
        }

        /// <summary>根据广告主ID查询广告下单结算</summary>
        /// <param name="advertisersid">广告主id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADOrderPaymentDetails> FindAllByAdvertisersID(Int64 advertisersid)
        {
            // 实体缓存
            if (Meta.Count >= 1000) return FindAll(_.AdvertisersID, advertisersid);

            return Meta.Cache.Entities.FindAll(_.AdvertisersID, advertisersid);
        }


        #region 查询

        private static String SearchWhere(String key)
        {
            WhereExpression w = new WhereExpression();
            //模糊查询字段
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(w.Builder, key);
            return w;
        }

        #endregion

        #endregion

        #region 扩展操作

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

        private Int64 _AdvertisersID;
        /// <summary>广告主ID</summary>
        [DisplayName("广告主ID")]
        [Description("广告主ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(2, "AdvertisersID", "广告主ID", null, "bigint", 19, 0, false)]
        public virtual Int64 AdvertisersID
        {
            get { return _AdvertisersID; }
            set { if (OnPropertyChanging("AdvertisersID", value)) { _AdvertisersID = value; OnPropertyChanged("AdvertisersID"); } }
        }

        private Int64 _ADOrderID;
        /// <summary>广告订单ID</summary>
        [DisplayName("广告订单ID")]
        [Description("广告订单ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(3, "ADOrderID", "广告订单ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderID
        {
            get { return _ADOrderID; }
            set { if (OnPropertyChanging("ADOrderID", value)) { _ADOrderID = value; OnPropertyChanged("ADOrderID"); } }
        }

        private Int64 _ADOrderCreativeID;
        /// <summary>广告订单创意ID</summary>
        [DisplayName("广告订单创意ID")]
        [Description("广告订单创意ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(4, "ADOrderCreativeID", "广告订单创意ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADOrderCreativeID
        {
            get { return _ADOrderCreativeID; }
            set { if (OnPropertyChanging("ADOrderCreativeID", value)) { _ADOrderCreativeID = value; OnPropertyChanged("ADOrderCreativeID"); } }
        }

        private String _ADOrderCreativeCode;
        /// <summary>广告订单创意编码</summary>
        [DisplayName("广告订单创意编码")]
        [Description("广告订单创意编码")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(5, "ADOrderCreativeCode", "广告订单创意编码", null, "nvarchar(50)", 0, 0, true)]
        public virtual String ADOrderCreativeCode
        {
            get { return _ADOrderCreativeCode; }
            set { if (OnPropertyChanging("ADOrderCreativeCode", value)) { _ADOrderCreativeCode = value; OnPropertyChanged("ADOrderCreativeCode"); } }
        }

        private Int32 _PutInModelType;
        /// <summary>投放模式类型（1：展示量投放 2：点击量投放）</summary>
        [DisplayName("投放模式类型1：展示量投放2：点击量投放")]
        [Description("投放模式类型（1：展示量投放 2：点击量投放）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "PutInModelType", "投放模式类型（1：展示量投放 2：点击量投放）", null, "int", 10, 0, false)]
        public virtual Int32 PutInModelType
        {
            get { return _PutInModelType; }
            set { if (OnPropertyChanging("PutInModelType", value)) { _PutInModelType = value; OnPropertyChanged("PutInModelType"); } }
        }

        private Int64 _RequestNum;
        /// <summary>实际请求数</summary>
        [DisplayName("实际请求数")]
        [Description("实际请求数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(7, "RequestNum", "实际请求数", "0", "bigint", 19, 0, false)]
        public virtual Int64 RequestNum
        {
            get { return _RequestNum; }
            set { if (OnPropertyChanging("RequestNum", value)) { _RequestNum = value; OnPropertyChanged("RequestNum"); } }
        }

        private Int64 _ShowNum;
        /// <summary>实际展示数</summary>
        [DisplayName("实际展示数")]
        [Description("实际展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(8, "ShowNum", "实际展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ShowNum
        {
            get { return _ShowNum; }
            set { if (OnPropertyChanging("ShowNum", value)) { _ShowNum = value; OnPropertyChanged("ShowNum"); } }
        }

        private Int64 _ClickNum;
        /// <summary>实际点击数</summary>
        [DisplayName("实际点击数")]
        [Description("实际点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "ClickNum", "实际点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        private Int64 _InvalidShowNum;
        /// <summary>无效展示数</summary>
        [DisplayName("无效展示数")]
        [Description("无效展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(10, "InvalidShowNum", "无效展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 InvalidShowNum
        {
            get { return _InvalidShowNum; }
            set { if (OnPropertyChanging("InvalidShowNum", value)) { _InvalidShowNum = value; OnPropertyChanged("InvalidShowNum"); } }
        }

        private Int64 _InvalidClickNum;
        /// <summary>无效点击数</summary>
        [DisplayName("无效点击数")]
        [Description("无效点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(11, "InvalidClickNum", "无效点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 InvalidClickNum
        {
            get { return _InvalidClickNum; }
            set { if (OnPropertyChanging("InvalidClickNum", value)) { _InvalidClickNum = value; OnPropertyChanged("InvalidClickNum"); } }
        }

        private Int64 _ChargeShowNum;
        /// <summary>平台商展示数</summary>
        [DisplayName("平台商展示数")]
        [Description("平台商展示数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(12, "ChargeShowNum", "平台商展示数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ChargeShowNum
        {
            get { return _ChargeShowNum; }
            set { if (OnPropertyChanging("ChargeShowNum", value)) { _ChargeShowNum = value; OnPropertyChanged("ChargeShowNum"); } }
        }

        private Int64 _ChargeClickNum;
        /// <summary>平台商点击数</summary>
        [DisplayName("平台商点击数")]
        [Description("平台商点击数")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(13, "ChargeClickNum", "平台商点击数", "0", "bigint", 19, 0, false)]
        public virtual Int64 ChargeClickNum
        {
            get { return _ChargeClickNum; }
            set { if (OnPropertyChanging("ChargeClickNum", value)) { _ChargeClickNum = value; OnPropertyChanged("ChargeClickNum"); } }
        }

        private Decimal _CostAmount;
        /// <summary>实际消耗金额</summary>
        [DisplayName("实际消耗金额")]
        [Description("实际消耗金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(14, "CostAmount", "实际消耗金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal CostAmount
        {
            get { return _CostAmount; }
            set { if (OnPropertyChanging("CostAmount", value)) { _CostAmount = value; OnPropertyChanged("CostAmount"); } }
        }

        private Decimal _PaymentAmount;
        /// <summary>应该支付金额</summary>
        [DisplayName("应该支付金额")]
        [Description("应该支付金额")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(15, "PaymentAmount", "应该支付金额", "0", "decimal", 18, 2, false)]
        public virtual Decimal PaymentAmount
        {
            get { return _PaymentAmount; }
            set { if (OnPropertyChanging("PaymentAmount", value)) { _PaymentAmount = value; OnPropertyChanged("PaymentAmount"); } }
        }

        private Boolean _IsPutinFinished;
        /// <summary>投放结束标识</summary>
        [DisplayName("投放结束标识")]
        [Description("投放结束标识")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(16, "IsPutinFinished", "投放结束标识", "0", "bit", 0, 0, false)]
        public virtual Boolean IsPutinFinished
        {
            get { return _IsPutinFinished; }
            set { if (OnPropertyChanging("IsPutinFinished", value)) { _IsPutinFinished = value; OnPropertyChanged("IsPutinFinished"); } }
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
                    case "AdvertisersID": return _AdvertisersID;
                    case "ADOrderID": return _ADOrderID;
                    case "ADOrderCreativeID": return _ADOrderCreativeID;
                    case "ADOrderCreativeCode": return _ADOrderCreativeCode;
                    case "PutInModelType": return _PutInModelType;
                    case "RequestNum": return _RequestNum;
                    case "ShowNum": return _ShowNum;
                    case "ClickNum": return _ClickNum;
                    case "InvalidShowNum": return _InvalidShowNum;
                    case "InvalidClickNum": return _InvalidClickNum;
                    case "ChargeShowNum": return _ChargeShowNum;
                    case "ChargeClickNum": return _ChargeClickNum;
                    case "CostAmount": return _CostAmount;
                    case "PaymentAmount": return _PaymentAmount;
                    case "IsPutinFinished": return _IsPutinFinished;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AdvertisersID": _AdvertisersID = Convert.ToInt64(value); break;
                    case "ADOrderID": _ADOrderID = Convert.ToInt64(value); break;
                    case "ADOrderCreativeID": _ADOrderCreativeID = Convert.ToInt64(value); break;
                    case "ADOrderCreativeCode": _ADOrderCreativeCode = Convert.ToString(value); break;
                    case "PutInModelType": _PutInModelType = Convert.ToInt32(value); break;
                    case "RequestNum": _RequestNum = Convert.ToInt64(value); break;
                    case "ShowNum": _ShowNum = Convert.ToInt64(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt64(value); break;
                    case "InvalidShowNum": _InvalidShowNum = Convert.ToInt64(value); break;
                    case "InvalidClickNum": _InvalidClickNum = Convert.ToInt64(value); break;
                    case "ChargeShowNum": _ChargeShowNum = Convert.ToInt64(value); break;
                    case "ChargeClickNum": _ChargeClickNum = Convert.ToInt64(value); break;
                    case "CostAmount": _CostAmount = Convert.ToDecimal(value); break;
                    case "PaymentAmount": _PaymentAmount = Convert.ToDecimal(value); break;
                    case "IsPutinFinished": _IsPutinFinished = Convert.ToBoolean(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告订单实际结算明细表字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>广告主ID</summary>
            public static readonly Field AdvertisersID = FindByName("AdvertisersID");

            /// <summary>广告订单ID</summary>
            public static readonly Field ADOrderID = FindByName("ADOrderID");

            /// <summary>广告订单创意ID</summary>
            public static readonly Field ADOrderCreativeID = FindByName("ADOrderCreativeID");

            /// <summary>广告订单创意编码</summary>
            public static readonly Field ADOrderCreativeCode = FindByName("ADOrderCreativeCode");

            /// <summary>投放模式类型（1：展示量投放 2：点击量投放）</summary>
            public static readonly Field PutInModelType = FindByName("PutInModelType");

            /// <summary>实际请求数</summary>
            public static readonly Field RequestNum = FindByName("RequestNum");

            /// <summary>实际展示数</summary>
            public static readonly Field ShowNum = FindByName("ShowNum");

            /// <summary>实际点击数</summary>
            public static readonly Field ClickNum = FindByName("ClickNum");

            /// <summary>无效展示数</summary>
            public static readonly Field InvalidShowNum = FindByName("InvalidShowNum");

            /// <summary>无效点击数</summary>
            public static readonly Field InvalidClickNum = FindByName("InvalidClickNum");

            /// <summary>平台商展示数</summary>
            public static readonly Field ChargeShowNum = FindByName("ChargeShowNum");

            /// <summary>平台商点击数</summary>
            public static readonly Field ChargeClickNum = FindByName("ChargeClickNum");

            /// <summary>实际消耗金额</summary>
            public static readonly Field CostAmount = FindByName("CostAmount");

            /// <summary>应该支付金额</summary>
            public static readonly Field PaymentAmount = FindByName("PaymentAmount");

            /// <summary>投放结束标识</summary>
            public static readonly Field IsPutinFinished = FindByName("IsPutinFinished");

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
