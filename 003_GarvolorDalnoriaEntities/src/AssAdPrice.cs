/*
 * Maps one row of the AssAdPrice table on the MASPBiz SQL Server connection to an entity holding a
 * sales mode, an ad space type, a show price and a click price, valid between a start date and an
 * end date. The property setters and the string indexer read and write the same private fields.
 * The nested _ class resolves the table's Field objects by name for use in queries. Valid rounds
 * both prices before saving, FindByID chooses between the entity cache and the database by row
 * count, and GetPrice finds the newest price in force now for one ad space type and sales mode.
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
    /// <summary>Ass.广告单价</summary>
    [Serializable]
    [DataObject]
    [Description("Ass.广告单价")]
    [BindIndex("PK_ASSADPRICE", true, "ID")]
    [BindTable("AssAdPrice", Description = "Ass.广告单价", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class AssAdPrice : BaseDalnoriaEntity<AssAdPrice>, IAssAdPrice
    {
        #region 属性
        /// <summary>
        /// Backing field for the auto-increment primary key; both the ID property and the indexer
        /// write here.
        /// </summary>
        private Int32 _ID;
        ///<summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "int", 10, 0, false)]
        public virtual Int32 ID
        {
            get { return _ID; }
            // The value is stored only when OnPropertyChanging returns true, and OnPropertyChanged
            // runs only after the store, so a rejected change leaves the field as it was; every
            // other setter in this class follows the same steps.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private Int32 _SalesModeID;
        ///<summary>售卖形式ID</summary>
        [DisplayName("售卖形式ID")]
        [Description("售卖形式ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "SalesModeID", "售卖形式ID", null, "int", 10, 0, false)]
        public virtual Int32 SalesModeID
        {
            get { return _SalesModeID; }
            set { if (OnPropertyChanging("SalesModeID", value)) { _SalesModeID = value; OnPropertyChanged("SalesModeID"); } }
        }

        private String _SalesModeName;
        ///<summary>售卖形式名称</summary>
        [DisplayName("售卖形式名称")]
        [Description("售卖形式名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(3, "SalesModeName", "售卖形式名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String SalesModeName
        {
            get { return _SalesModeName; }
            set { if (OnPropertyChanging("SalesModeName", value)) { _SalesModeName = value; OnPropertyChanged("SalesModeName"); } }
        }

        /// <summary>
        /// Holds a numeric code for the kind of ad space; the column description gives 1 as Banner,
        /// 2 as interstitial and 3 as full screen, and nothing in this class checks that the value
        /// lies in that range.
        /// </summary>
        private Int32 _AdSpaceType;
        ///<summary>广告位类型（1：Banner 2：插屏 3：全屏）</summary>
        [DisplayName("广告位类型1：Banner2：插屏3：全屏")]
        [Description("广告位类型（1：Banner 2：插屏 3：全屏）")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "AdSpaceType", "广告位类型（1：Banner 2：插屏 3：全屏）", null, "int", 10, 0, false)]
        public virtual Int32 AdSpaceType
        {
            get { return _AdSpaceType; }
            set { if (OnPropertyChanging("AdSpaceType", value)) { _AdSpaceType = value; OnPropertyChanged("AdSpaceType"); } }
        }

        /// <summary>
        /// Stored as decimal(18,5) with a database default of 0.0; Valid rounds it to five places
        /// so it matches that scale.
        /// </summary>
        private Decimal _ShowPrice;
        ///<summary>展示价格</summary>
        [DisplayName("展示价格")]
        [Description("展示价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(5, "ShowPrice", "展示价格", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal ShowPrice
        {
            get { return _ShowPrice; }
            set { if (OnPropertyChanging("ShowPrice", value)) { _ShowPrice = value; OnPropertyChanged("ShowPrice"); } }
        }

        private Decimal _ClickPrice;
        ///<summary>点击价格</summary>
        [DisplayName("点击价格")]
        [Description("点击价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(6, "ClickPrice", "点击价格", "0.0", "decimal", 18, 5, false)]
        public virtual Decimal ClickPrice
        {
            get { return _ClickPrice; }
            set { if (OnPropertyChanging("ClickPrice", value)) { _ClickPrice = value; OnPropertyChanged("ClickPrice"); } }
        }

        /// <summary>
        /// StartDate and EndDate bound the window that GetPrice tests against the database server's
        /// current time.
        /// </summary>
        private DateTime _StartDate;
        ///<summary>开始日期</summary>
        [DisplayName("开始日期")]
        [Description("开始日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(7, "StartDate", "开始日期", null, "datetime", 3, 0, false)]
        public virtual DateTime StartDate
        {
            get { return _StartDate; }
            set { if (OnPropertyChanging("StartDate", value)) { _StartDate = value; OnPropertyChanged("StartDate"); } }
        }

        private DateTime _EndDate;
        ///<summary>结束日期</summary>
        [DisplayName("结束日期")]
        [Description("结束日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(8, "EndDate", "结束日期", null, "datetime", 3, 0, false)]
        public virtual DateTime EndDate
        {
            get { return _EndDate; }
            set { if (OnPropertyChanging("EndDate", value)) { _EndDate = value; OnPropertyChanged("EndDate"); } }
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
                // Names must match exactly, case included; any name not listed here goes to the
                // base indexer.
                switch (name)
                {
                    case "ID" : return _ID;
                    case "SalesModeID" : return _SalesModeID;
                    case "SalesModeName" : return _SalesModeName;
                    case "AdSpaceType" : return _AdSpaceType;
                    case "ShowPrice" : return _ShowPrice;
                    case "ClickPrice" : return _ClickPrice;
                    case "StartDate" : return _StartDate;
                    case "EndDate" : return _EndDate;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Unlike the property setters, these writes go straight to the fields, without
                    // OnPropertyChanging or OnPropertyChanged; Convert turns null into 0 for
                    // numbers and DateTime.MinValue for dates, and a value it can't convert
                    // throws.
                    case "ID" : _ID = Convert.ToInt32(value); break;
                    case "SalesModeID" : _SalesModeID = Convert.ToInt32(value); break;
                    case "SalesModeName" : _SalesModeName = Convert.ToString(value); break;
                    case "AdSpaceType" : _AdSpaceType = Convert.ToInt32(value); break;
                    case "ShowPrice" : _ShowPrice = Convert.ToDecimal(value); break;
                    case "ClickPrice" : _ClickPrice = Convert.ToDecimal(value); break;
                    case "StartDate" : _StartDate = Convert.ToDateTime(value); break;
                    case "EndDate" : _EndDate = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告单价字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>售卖形式ID</summary>
            public static readonly Field SalesModeID = FindByName("SalesModeID");

            ///<summary>售卖形式名称</summary>
            public static readonly Field SalesModeName = FindByName("SalesModeName");

            ///<summary>广告位类型</summary>
            public static readonly Field AdSpaceType = FindByName("AdSpaceType");

            ///<summary>展示价格</summary>
            public static readonly Field ShowPrice = FindByName("ShowPrice");

            ///<summary>点击价格</summary>
            public static readonly Field ClickPrice = FindByName("ClickPrice");

            ///<summary>开始日期</summary>
            public static readonly Field StartDate = FindByName("StartDate");

            ///<summary>结束日期</summary>
            public static readonly Field EndDate = FindByName("EndDate");

            /// <summary>
            /// Resolves a column name against the table metadata; each Field above is looked up
            /// once, when _ is first initialized.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展属性
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first; the rounding below touches only prices that Dirtys marks
            // as changed, so a price loaded and left alone is not rewritten.
            base.Valid(isNew);
            // Rounds to the column's scale of 5, so 0.1234567 becomes 0.12346 before it is
            // written.
            if (Dirtys[_.ShowPrice]) ShowPrice = Math.Round(ShowPrice, 5);
            if (Dirtys[_.ClickPrice]) ClickPrice = Math.Round(ClickPrice, 5);
        }
        #endregion

        #region 扩展查询
        /// <summary>根据主键查找</summary>
        /// <param name="id">主键</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static AssAdPrice FindByID(Int32 id)
        {
            // With 1000 or more rows the ID is queried in the database; with fewer, the entity
            // cache is searched, so at 999 rows the cache answers and at 1000 the database does.
            if (Meta.Count >= 1000)
                return Find(_.ID, id);
            else
                return Meta.Cache.Entities.Find(_.ID, id); // 实体缓存，不能获取建立了索引的Find
        }

        private static String SearchWhere(String key)
        {
            var exp = new WhereExpression();
            // A null or empty key adds no condition, so the result is an expression with no
            // filter; it is returned converted to a string.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion

        #region 广告价格
        /// <summary>
        /// 获取所选售卖形式及资源位类型的价格
        /// </summary>
        /// <param name="nAdSpaceType">资源位类型</param>
        /// <param name="nSalesModeID">售卖形式ID</param>
        /// <returns>活动时间内的所选资源位和售卖形式的最新价格对象</returns>
        public static AssAdPrice GetPrice(int nAdSpaceType, int nSalesModeID)
        {
            // Result used when no row matches: a new, unsaved entity whose fields are all at their
            // defaults, so callers get zero prices rather than null.
            AssAdPrice adPrice = new AssAdPrice();
            string sql = "select top 1 ShowPrice,ClickPrice,StartDate,EndDate from AssAdPrice ";
            // Both arguments are integers placed straight into the SQL text; for example, type 2
            // and mode 5 give where AdSpaceType=2 and SalesModeID=5.
            sql += string.Format("where AdSpaceType={0} and SalesModeID={1} ", nAdSpaceType, nSalesModeID);
            // Keeps only rows whose window contains the database server's current time, with both
            // boundary dates included, and sorts by StartDate descending so that top 1 is the
            // price that started most recently.
            sql += " and getdate()>=StartDate and getdate()<=EndDate order by StartDate desc";
            var list = FindAll(sql);
            // The query selects only ShowPrice, ClickPrice, StartDate and EndDate, so ID,
            // SalesModeID, SalesModeName and AdSpaceType on the returned row keep their default
            // values.
            if (list != null && list.Count > 0) adPrice = list[0];
            return adPrice;
        }

        #endregion
    }
}
