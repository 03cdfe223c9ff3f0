/*
 * Maps one row of the ADPlatformProviderContractPrice table to an XCode entity: an ID, the
 * provider it belongs to, a show price, a click price, an effective flag, a deletion flag and
 * creator and modifier stamps. Property setters pass through OnPropertyChanging and
 * OnPropertyChanged so the base entity can track changes, while the string indexer reads and
 * writes the backing fields directly. The static finders pick between a database query and the
 * in-memory entity cache by comparing Meta.Count with 5000. Search builds a paged list:
 * SearchWhere turns an optional platform-name filter into a WHERE clause that SearchCount and
 * FindAll both use, so the page count and the page rows share one filter. The nested class _
 * exposes the column Field objects that the finders use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.Linq;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Garvolor.Framework.Common;
using System.ComponentModel.DataAnnotations;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告平台商合同价格管理
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("广告平台商合同价格管理")]
    [BindIndex("PK_ADPLATFORMPROVIDERCONTRACTP", true, "ID")]
    [BindIndex("IX_ADPlatformProviderContractPrice_ADPlatformProviderID", false, "ADPlatformProviderID")]
    [BindRelation("ADPlatformProviderID", false, "ADPlatformProvider", "ID")]
    [BindTable("ADPlatformProviderContractPrice", Description = "广告平台商合同价格管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADPlatformProviderContractPrice : BaseDalnoriaEntity<ADPlatformProviderContractPrice>, IADPlatformProviderContractPrice
    {
        #region 属性

        /// <summary>
        /// Holds the provider loaded on demand; it is marked NonSerialized so a serialized price
        /// entity does not carry the whole provider object with it.
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>
        /// 广告平台商
        /// </summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            // Lazy load. The Dirtys key marks that a lookup was already tried, so each instance
            // queries at most once even when nothing is found. For example, with
            // ADPlatformProviderID 7 and no matching provider, the first read calls FindByID and
            // gets nothing back, then sets the flag; later reads skip the lookup and return null.
            get
            {
                // An ID of 0 or less skips the lookup entirely, so a new entity that has no
                // provider ID yet returns null without any query.
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0
                        && !Dirtys.ContainsKey("ADPlatformProvider"))
                {
                    _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID);
                    // The flag is set whatever FindByID returned; removing it would repeat the
                    // query on every read while the result stays null.
                    Dirtys["ADPlatformProvider"] = true;
                }
                return _ADPlatformProvider;
            }
            // Replaces only the cached object. It does not change ADPlatformProviderID or the
            // Dirtys flag, so the object and the ID can disagree until one of them is set to match
            // the other.
            set
            {
                _ADPlatformProvider = value;
            }
        }


        /// <summary>
        /// Backing field for the identity key, which the database generates for each new row.
        /// </summary>
        private Int64 _ID;

        /// <summary>
        /// 主键ID(自增列)
        /// </summary>
         [DataObjectField(true, true, false, 19)]
        [Description("主键ID(自增列)")]
        [DisplayName("主键ID自增列")]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The value is stored and the change event raised only when OnPropertyChanging returns
            // true; when it returns false the assignment is dropped silently. Every column setter
            // below follows this pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }


        /// <summary>
        /// Foreign key to ADPlatformProvider.ID. The lazy ADPlatformProvider getter and the EXISTS
        /// filter in SearchWhere both join on this value.
        /// </summary>
        private Int64 _ADPlatformProviderID;

        /// <summary>
        /// 广告平台商ID
        /// </summary>
         [DataObjectField(false, false, false, 19)]
        [Description("广告平台商ID")]
        [DisplayName("广告平台商ID")]
        [BindColumn(2, "ADPlatformProviderID", "广告平台商ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ADPlatformProviderID
        {
            get { return _ADPlatformProviderID; }
            // Changing this ID does not clear an ADPlatformProvider object that was already
            // loaded, so that property can still return the old provider.
            set { if (OnPropertyChanging("ADPlatformProviderID", value)) { _ADPlatformProviderID = value; OnPropertyChanged("ADPlatformProviderID"); } }
        }


        /// <summary>
        /// Validation accepts only unsigned values with at most two decimals, inside the range 0 to
        /// 2147483647. The value 12.5 passes, while 12.505 and -1 fail the pattern, even though the
        /// column itself keeps four decimal places.
        /// </summary>
        private Decimal _ShowPutInPrice;

        /// <summary>
        /// 展示量投放价格
        /// </summary>
         [DataObjectField(false, false, true, 18)]
        [Description("展示量投放价格")]
        [DisplayName("展示量投放价格")]
        [BindColumn(3, "ShowPutInPrice", "展示量投放价格", null, "decimal", 18, 4, false)]
        [Required(ErrorMessage = "展示量价格不能为空")]
        [RegularExpression(@"^\d+(\.\d{1,2})?$", ErrorMessage = "请正确输入展示量价格")]
        [Range(0d, 2147483647d, ErrorMessage = "已超出限定价格")]
        public virtual Decimal ShowPutInPrice
        {
            get { return _ShowPutInPrice; }
            set { if (OnPropertyChanging("ShowPutInPrice", value)) { _ShowPutInPrice = value; OnPropertyChanged("ShowPutInPrice"); } }
        }

        /// <summary>
        /// Price per click. It carries the same pattern and range checks as ShowPutInPrice, and its
        /// error messages are its own.
        /// </summary>
        private Decimal _ClickPutInPrice;

        /// <summary>
        /// 点击量投放价格
        /// </summary>
        [DataObjectField(false, false, false, 18)]
        [Description("点击量投放价格")]
        [DisplayName("点击量投放价格")]
        [BindColumn(4, "ClickPutInPrice", "点击量投放价格", null, "decimal", 18, 4, false)]
        [Required(ErrorMessage = "点击量投放价格不能为空")]
        [RegularExpression(@"^\d+(\.\d{1,2})?$", ErrorMessage = "请正确输入投放量价格")]
        [Range(0d, 2147483647d, ErrorMessage = "已超出限定价格")]
        public virtual Decimal ClickPutInPrice
        {
            get { return _ClickPutInPrice; }
            set { if (OnPropertyChanging("ClickPutInPrice", value)) { _ClickPutInPrice = value; OnPropertyChanged("ClickPutInPrice"); } }
        }


        /// <summary>
        /// Stored in a bit column; true stands for the effective state given in the description.
        /// </summary>
        private Boolean _IsEffective;

        /// <summary>
        /// 是否有效(0：无效 1：有效)
        /// </summary>
         [DataObjectField(false, false, false, 1)]
        [Description("是否有效(0：无效 1：有效)")]
        [DisplayName("是否有效0：无效1：有效")]
        [BindColumn(5, "IsEffective", "是否有效(0：无效 1：有效)", null, "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// A flag stored in a bit column that marks the row as deleted. The shown Search filter
        /// does not check it, so rows that carry this flag still appear in search results.
        /// </summary>
        private Boolean _DeletionStateCode;

        /// <summary>
        /// 是否删除(0：未删除 1：已删除)
        /// </summary>
         [DataObjectField(false, false, false, 1)]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DisplayName("是否删除0：未删除1：已删除")]
        [BindColumn(6, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", null, "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        /// <summary>
        /// When the row was created. Nothing in this class sets it automatically.
        /// </summary>
        private DateTime _CreatedOn;

        /// <summary>
        /// 创建时间
        /// </summary>
         [DataObjectField(false, false, false, 3)]
        [Description("创建时间")]
        [DisplayName("创建时间")]
        [BindColumn(7, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        /// <summary>
        /// ID of the user who created the row; the name is kept separately in CreatedByName.
        /// </summary>
        private Int64 _CreatedBy;

        /// <summary>
        /// 创建者ID
        /// </summary>
         [DataObjectField(false, false, false, 19)]
        [Description("创建者ID")]
        [DisplayName("创建者ID")]
        [BindColumn(8, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        /// <summary>
        /// Creator display name, limited to 150 characters by the nvarchar(150) column.
        /// </summary>
        private String _CreatedByName;

        /// <summary>
        /// 创建者名称
        /// </summary>
         [DataObjectField(false, false, false, 150)]
        [Description("创建者名称")]
        [DisplayName("创建者名称")]
        [BindColumn(9, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// Search sorts on this column in descending order when the caller gives no order clause,
        /// so recently modified rows come first by default.
        /// </summary>
        private DateTime _ModifiedOn;

        /// <summary>
        /// 修改时间
        /// </summary>
         [DataObjectField(false, false, false, 3)]
        [Description("修改时间")]
        [DisplayName("修改时间")]
        [BindColumn(10, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        /// <summary>
        /// ID of the user who last modified the row; it is kept next to ModifiedByName.
        /// </summary>
        private Int64 _ModifiedBy;

        /// <summary>
        /// 修改者ID
        /// </summary>
         [DataObjectField(false, false, false, 19)]
        [Description("修改者ID")]
        [DisplayName("修改者ID")]
        [BindColumn(11, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        /// <summary>
        /// Last modifier display name, limited to 150 characters by the nvarchar(150) column.
        /// </summary>
        private String _ModifiedByName;

        /// <summary>
        /// 修改者名称
        /// </summary>
         [DataObjectField(false, false, false, 150)]
        [Description("修改者名称")]
        [DisplayName("修改者名称")]
        [BindColumn(12, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        #endregion

        #region 获取/设置 字段值

        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // A switch on the exact, case-sensitive column name returns the backing field
                // without reflection; any other name falls through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "ADPlatformProviderID": return _ADPlatformProviderID;
                    case "ShowPutInPrice": return _ShowPutInPrice;
                    case "ClickPutInPrice": return _ClickPutInPrice;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    default: return base[name];
                }
            }
            // Writes go straight to the fields and skip OnPropertyChanging and OnPropertyChanged,
            // so values set here raise no change events.
            set
            {
                switch (name)
                {
                    // Convert.ToInt64 accepts any IConvertible value from a data reader, for
                    // example an Int32 or a decimal, and it turns null into 0.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "ADPlatformProviderID": _ADPlatformProviderID = Convert.ToInt64(value); break;
                    case "ShowPutInPrice": _ShowPutInPrice = Convert.ToDecimal(value); break;
                    case "ClickPutInPrice": _ClickPutInPrice = Convert.ToDecimal(value); break;
                    // Bit columns usually arrive as Boolean; a numeric value turns into true when
                    // it is nonzero.
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    // A null value becomes DateTime.MinValue instead of throwing.
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Names that are not mapped here go to the base class indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 基础操作
        /// <summary>
        /// 根据ID查询单个实体,用于数据库数据超过5000
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADPlatformProviderContractPrice FindByID(Int64 id)
        {
            // Above 5000 entities it queries the database directly; at or below that count it
            // searches the cached entity list. For example, with 5000 rows the cache is used, and
            // with 5001 the query goes to the database.
            if (Meta.Count > 5000)
                return Find(ADPlatformProviderContractPrice._.ID, id);
            // This is the cache path, so the result comes from Meta.Cache.Entities and is not read
            // fresh from the database.
            return Meta.Cache.Entities.Find(ADPlatformProviderContractPrice._.ID, id);
        }

        /// <summary>
        /// ADPlatformProviderID参数查询单个实体,用于数据库数据超过5000
        /// </summary>
        /// <param name="adplatformproviderid"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ADPlatformProviderContractPrice> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // The same 5000 threshold picks between a database query and a filter over the cached
            // list, which returns every price row for the given provider.
            if (Meta.Count > 5000)
                return FindAll(_.ADPlatformProviderID, adplatformproviderid);
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }

        /// <summary>
        /// 根据广告平台商名称查询分页阅读数据列
        /// </summary>
        /// <param name="oprationWhere">广告平台商名称</param>
        /// <param name="orderClause">排序</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">页面大小</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<ADPlatformProviderContractPrice> Search(string oprationWhere, String orderClause, ref int totalPageCount, int pageIndex = 1, int pageSize = 1)
        {
            // Starts with an empty list, so the method returns a list instead of null.
            EntityList<ADPlatformProviderContractPrice> list = new EntityList<ADPlatformProviderContractPrice>();
            try
            {
                // A null or empty order clause falls back to ModifiedOn DESC.
                if (String.IsNullOrEmpty(orderClause))
                {
                    orderClause = _.ModifiedOn + " DESC";
                }
                //获取总页数
                totalPageCount = GetPageCount(SearchCount(oprationWhere, null, 0, 0), pageSize);
                //按照条件查询阅读数据列表
                list = FindAll(SearchWhere(oprationWhere), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // A null result from FindAll is replaced with an empty list.
                if (list == null)
                {
                    list = new EntityList<ADPlatformProviderContractPrice>();
                }
            }
            catch (Exception ex)
            {
                // Any exception from counting or querying goes back to the caller; no partial list
                // is returned.
                throw ex;
            }
            return list;
        }

        /// <summary>
        /// 根据条件查询记录条数
        /// </summary>
        /// <param name="oprationWhere"></param>
        /// <param name="orderClause"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <returns></returns>
        public static int SearchCount(string oprationWhere, String orderClause, int startRowIndex, int maximumRows)
        {
            // Counts every row that matches the filter; it passes no order and no paging to
            // FindCount.
            return FindCount(SearchWhere(oprationWhere), null, null, 0, 0);
        }

        /// <summary>
        /// 按条件查询条件
        /// </summary>
        /// <param name="oprationWhere"></param>
        /// <returns></returns>
        private static String SearchWhere(string oprationWhere)
        {
            StringBuilder builder = new StringBuilder();
            // The constant 1=1 lets the optional condition always start with AND. When there is no
            // filter text, the WHERE clause matches the whole table.
            builder.Append(" 1=1");//查询所有
            if (!string.IsNullOrEmpty(oprationWhere))
            {
                // Keeps price rows whose provider's PlatformName contains the given text anywhere.
                // For a value that SafeSql returns as abc, the pattern becomes '%abc%'. The
                // subquery refers to the outer table by its bare name
                // ADPlatformProviderContractPrice, so the outer query must use that name and not
                // an alias.
                builder.AppendFormat(@" AND EXISTS
                                        (
                                           SELECT id FROM ADPlatformProvider                         
                                           WHERE ADPlatformProviderContractPrice.ADPlatformProviderID=ADPlatformProvider.ID 
                                                 AND  ADPlatformProvider.PlatformName LIKE '%{0}%'
                                        )", SafeSql(oprationWhere));//oprationWhere为广告平台名
            }
            // Returns a bare condition with no WHERE keyword; FindAll and FindCount receive it as
            // the where argument.
            return builder.ToString();
        }
        #endregion

        #region 类别定义


        /// <summary>
        /// 字段名
        /// </summary>
        public class _
        {
            #region 取得字段

            /// <summary>
            /// Resolves a column by name from the table metadata. Each static Field below is looked
            /// up once, when the class _ is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>
            /// 主键ID(自增列)
            /// </summary>
            public readonly static Field ID = FindByName("ID");

            /// <summary>
            /// 广告平台商ID
            /// </summary>
            public readonly static Field ADPlatformProviderID = FindByName("ADPlatformProviderID");

            /// <summary>
            /// 展示量投放价格
            /// </summary>
            public readonly static Field ShowPutInPrice = FindByName("ShowPutInPrice");

            /// <summary>
            /// 点击量投放价格
            /// </summary>
            public readonly static Field ClickPutInPrice = FindByName("ClickPutInPrice");

            /// <summary>
            /// 是否有效(0：无效 1：有效)
            /// </summary>
            public readonly static Field IsEffective = FindByName("IsEffective");

            /// <summary>
            /// 是否删除(0：未删除 1：已删除)
            /// </summary>
            public readonly static Field DeletionStateCode = FindByName("DeletionStateCode");

            /// <summary>
            /// 创建时间
            /// </summary>
            public readonly static Field CreatedOn = FindByName("CreatedOn");

            /// <summary>
            /// 创建者ID
            /// </summary>
            public readonly static Field CreatedBy = FindByName("CreatedBy");

            /// <summary>
            /// 创建者名称
            /// </summary>
            public readonly static Field CreatedByName = FindByName("CreatedByName");

            /// <summary>
            /// 修改时间
            /// </summary>
            public readonly static Field ModifiedOn = FindByName("ModifiedOn");

            /// <summary>
            /// 修改者ID
            /// </summary>
            public readonly static Field ModifiedBy = FindByName("ModifiedBy");

            /// <summary>
            /// 修改者名称
            /// </summary>
            public readonly static Field ModifiedByName = FindByName("ModifiedByName");
            #endregion
        }
        #endregion
    }
}
