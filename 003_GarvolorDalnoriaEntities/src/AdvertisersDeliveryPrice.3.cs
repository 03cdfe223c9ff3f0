/*
 * Maps one row of the AdvertisersDeliveryPrice SQL Server table, reached through the MASPBiz
 * connection, onto an entity with 32 columns: an identity key, a configuration name, a base show
 * price and a base click price, eight show ratio columns and eight click ratio columns, a validity
 * window with flags, and audit columns. Each column has a private backing field and a public
 * property whose setter writes only when OnPropertyChanging returns true, then calls
 * OnPropertyChanged. Each column also has a static Field in the nested class _, which the query
 * code uses as the column name. The string indexer reads and writes the same backing fields by
 * column name at run time and passes unknown names to the base entity.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.Log;
using Garvolor.Framework.Common;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using Garvolor.Dalnoria.ASS.Common;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>
    /// 广告主投放价格管理
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("广告主投放价格管理")]
    [BindIndex("PK_ADVERTISERSDELIVERYPRICE", true, "ID")]
    [BindTable("AdvertisersDeliveryPrice", Description = "广告主投放价格管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public partial class AdvertisersDeliveryPrice : BaseDalnoriaEntity<AdvertisersDeliveryPrice>
    {
        #region 属性构造

        #region 属性获取
        /// <summary>
        /// 取得广告主投放价格管理字段信息的快捷方式
        /// </summary>
        public class _
        {
            /// <summary>
            /// 获取一个 XCode.Configuration.Field 对象
            /// </summary>
            /// <param name="name"></param>
            /// <returns></returns>
            private static Field FindByName(String name)
            {
                // Resolves a column in the entity's table metadata (Meta.Table). The static fields
                // below call this from their initialisers, so every Field is looked up together
                // the first time _ is touched, and each name passed must be spelled exactly as in
                // its BindColumn attribute.
                return Meta.Table.FindByName(name);
            }

            /// <summary>
            /// 主键ID(自增列)
            /// </summary>
            public static readonly Field ID = FindByName("ID");

            /// <summary>
            /// 广告投放价格配置项名称
            /// </summary>
            public static readonly Field PriceConfigurationItems = FindByName("PriceConfigurationItems");

            /// <summary>
            /// 展示量投放价格
            /// </summary>
            public static readonly Field ShowAmountPutInPrice = FindByName("ShowAmountPutInPrice");

            /// <summary>
            /// 点击量投放价格
            /// </summary>
            public static readonly Field TrafficPutInPrice = FindByName("TrafficPutInPrice");

            /// <summary>
            /// 展示投放平台价格
            /// </summary>
            public static readonly Field ShowPutInPlatFormPt = FindByName("ShowPutInPlatFormPt");

            /// <summary>
            /// 展示投放地区特定地理位置价格
            /// </summary>
            public static readonly Field ShowSpecificGeographicPt = FindByName("ShowSpecificGeographicPt");

            /// <summary>
            /// 展示投放地区圈定地理位置价格
            /// </summary>
            public static readonly Field ShowDelineationGeographicPt = FindByName("ShowDelineationGeographicPt");

            /// <summary>
            /// 展示投放时间价格
            /// </summary>
            public static readonly Field ShowPutInDatePt = FindByName("ShowPutInDatePt");

            /// <summary>
            /// 展示手机网络投放价格
            /// </summary>
            public static readonly Field ShowMobileNetWorkPt = FindByName("ShowMobileNetWorkPt");

            /// <summary>
            /// 展示网络类型投放价格
            /// </summary>
            public static readonly Field ShowNetWorkPutInPt = FindByName("ShowNetWorkPutInPt");

            /// <summary>
            /// 展示性别投放价格
            /// </summary>
            public static readonly Field ShowSexPutInPt = FindByName("ShowSexPutInPt");

            /// <summary>
            /// 展示年龄段投放价格
            /// </summary>
            public static readonly Field ShowAgeSectionPutInPt = FindByName("ShowAgeSectionPutInPt");

            /// <summary>
            /// 点击投放平台价格
            /// </summary>
            public static readonly Field TrafficPutInPlatFormPt = FindByName("TrafficPutInPlatFormPt");

            /// <summary>
            /// 点击投放地区特定地理位置价格
            /// </summary>
            public static readonly Field TrafficSpecificGeographicPt = FindByName("TrafficSpecificGeographicPt");

            /// <summary>
            /// 点击投放地区圈定地理位置价格
            /// </summary>
            public static readonly Field TrafficDelineationGeographicPt = FindByName("TrafficDelineationGeographicPt");

            /// <summary>
            /// 点击投放时间价格
            /// </summary>
            public static readonly Field TrafficPutInDatePt = FindByName("TrafficPutInDatePt");

            /// <summary>
            /// 点击手机网络投放价格
            /// </summary>
            public static readonly Field TrafficMobileNetWorkPt = FindByName("TrafficMobileNetWorkPt");

            /// <summary>
            /// 点击网络类型投放价格
            /// </summary>
            public static readonly Field TrafficNetWorkPutInPt = FindByName("TrafficNetWorkPutInPt");

            /// <summary>
            /// 点击性别投放价格
            /// </summary>
            public static readonly Field TrafficSexPutInPt = FindByName("TrafficSexPutInPt");

            /// <summary>
            /// 点击年龄段投放价格
            /// </summary>
            public static readonly Field TrafficAgeSectionPutInPt = FindByName("TrafficAgeSectionPutInPt");

            /// <summary>
            /// 是否默认
            /// </summary>
            public static readonly Field IsDefault = FindByName("IsDefault");

            /// <summary>
            /// 开始时间
            /// </summary>
            public static readonly Field StartTime = FindByName("StartTime");

            /// <summary>
            /// 结束时间
            /// </summary>
            public static readonly Field EndTime = FindByName("EndTime");

            /// <summary>
            /// 排序号
            /// </summary>
            public static readonly Field SortCode = FindByName("SortCode");

            /// <summary>
            /// 是否有效(0：无效 1：有效)
            /// </summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

            /// <summary>
            /// 是否删除(0：未删除 1：已删除)
            /// </summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

            /// <summary>
            /// 创建时间
            /// </summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");

            /// <summary>
            /// 创建者ID
            /// </summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");

            /// <summary>
            /// 创建者名称
            /// </summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");

            /// <summary>
            /// 修改时间
            /// </summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            /// <summary>
            /// 修改者ID
            /// </summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            /// <summary>
            /// 修改者名称
            /// </summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");
        }

        #endregion
        #endregion

        #region 属性值访问

        #region 对象属性值

        /// <summary>
        /// 根据属性名获取或设置当前对象的属性值。主要用于动态操作。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override object this[string name]
        {
            // Returns the backing field directly, so reads skip the property getters and come back
            // boxed; for example, ID comes back as a boxed Int64.
            get
            {
                // Names are matched by exact, case-sensitive string comparison, so "id" or "Id"
                // does not reach _ID and falls through to base[name].
                switch (name)
                {
                    case "ID": return _ID;
                    case "PriceConfigurationItems": return _PriceConfigurationItems;
                    case "ShowAmountPutInPrice": return _ShowAmountPutInPrice;
                    case "TrafficPutInPrice": return _TrafficPutInPrice;
                    case "ShowPutInPlatFormPt": return _ShowPutInPlatFormPt;
                    case "ShowSpecificGeographicPt": return _ShowSpecificGeographicPt;
                    case "ShowDelineationGeographicPt": return _ShowDelineationGeographicPt;
                    case "ShowPutInDatePt": return _ShowPutInDatePt;
                    case "ShowMobileNetWorkPt": return _ShowMobileNetWorkPt;
                    case "ShowNetWorkPutInPt": return _ShowNetWorkPutInPt;
                    case "ShowSexPutInPt": return _ShowSexPutInPt;
                    case "ShowAgeSectionPutInPt": return _ShowAgeSectionPutInPt;
                    case "TrafficPutInPlatFormPt": return _TrafficPutInPlatFormPt;
                    case "TrafficSpecificGeographicPt": return _TrafficSpecificGeographicPt;
                    case "TrafficDelineationGeographicPt": return _TrafficDelineationGeographicPt;
                    case "TrafficPutInDatePt": return _TrafficPutInDatePt;
                    case "TrafficMobileNetWorkPt": return _TrafficMobileNetWorkPt;
                    case "TrafficNetWorkPutInPt": return _TrafficNetWorkPutInPt;
                    case "TrafficSexPutInPt": return _TrafficSexPutInPt;
                    case "TrafficAgeSectionPutInPt": return _TrafficAgeSectionPutInPt;
                    case "IsDefault": return _IsDefault;
                    case "StartTime": return _StartTime;
                    case "EndTime": return _EndTime;
                    case "SortCode": return _SortCode;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    // Any name not listed here, including a column name in the wrong case, is
                    // resolved by the base entity indexer.
                    default: return base[name];
                }
            }
            // Writes the backing field without calling OnPropertyChanging or OnPropertyChanged, so
            // an assignment made here bypasses the change hooks that every typed property setter
            // goes through.
            set
            {
                // Each case converts with System.Convert, which decides what unusual input
                // becomes: null gives 0, false, an empty string or DateTime.MinValue, while
                // DBNull.Value throws InvalidCastException in the numeric, Boolean and date cases,
                // and an unparsable string throws FormatException.
                switch (name)
                {
                    // Accepts anything Convert.ToInt64 accepts: the string "42" and a boxed int 42
                    // both give 42L, while a decimal is rounded half to even, so 2.5 becomes 2 and
                    // 3.5 becomes 4.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    // Convert.ToString turns null into an empty string rather than null, so a name
                    // cleared through the indexer is stored as "" and not as a missing value.
                    case "PriceConfigurationItems": _PriceConfigurationItems = Convert.ToString(value); break;
                    // Strings are parsed with the current culture, so under a culture that uses a
                    // comma as the decimal separator, "12.5" can be misread or rejected; passing a
                    // decimal value avoids the parse.
                    case "ShowAmountPutInPrice": _ShowAmountPutInPrice = Convert.ToDecimal(value); break;
                    case "TrafficPutInPrice": _TrafficPutInPrice = Convert.ToDecimal(value); break;
                    case "ShowPutInPlatFormPt": _ShowPutInPlatFormPt = Convert.ToDecimal(value); break;
                    case "ShowSpecificGeographicPt": _ShowSpecificGeographicPt = Convert.ToDecimal(value); break;
                    case "ShowDelineationGeographicPt": _ShowDelineationGeographicPt = Convert.ToDecimal(value); break;
                    case "ShowPutInDatePt": _ShowPutInDatePt = Convert.ToDecimal(value); break;
                    case "ShowMobileNetWorkPt": _ShowMobileNetWorkPt = Convert.ToDecimal(value); break;
                    case "ShowNetWorkPutInPt": _ShowNetWorkPutInPt = Convert.ToDecimal(value); break;
                    case "ShowSexPutInPt": _ShowSexPutInPt = Convert.ToDecimal(value); break;
                    case "ShowAgeSectionPutInPt": _ShowAgeSectionPutInPt = Convert.ToDecimal(value); break;
                    case "TrafficPutInPlatFormPt": _TrafficPutInPlatFormPt = Convert.ToDecimal(value); break;
                    case "TrafficSpecificGeographicPt": _TrafficSpecificGeographicPt = Convert.ToDecimal(value); break;
                    case "TrafficDelineationGeographicPt": _TrafficDelineationGeographicPt = Convert.ToDecimal(value); break;
                    case "TrafficPutInDatePt": _TrafficPutInDatePt = Convert.ToDecimal(value); break;
                    case "TrafficMobileNetWorkPt": _TrafficMobileNetWorkPt = Convert.ToDecimal(value); break;
                    case "TrafficNetWorkPutInPt": _TrafficNetWorkPutInPt = Convert.ToDecimal(value); break;
                    case "TrafficSexPutInPt": _TrafficSexPutInPt = Convert.ToDecimal(value); break;
                    case "TrafficAgeSectionPutInPt": _TrafficAgeSectionPutInPt = Convert.ToDecimal(value); break;
                    // Convert.ToBoolean treats any nonzero number as true and 0 as false, and
                    // accepts "True" or "False" in any case, but it throws FormatException on the
                    // strings "1" and "0".
                    case "IsDefault": _IsDefault = Convert.ToBoolean(value); break;
                    // A string is parsed with the current culture; null yields DateTime.MinValue,
                    // which lies below the range the datetime column type can hold.
                    case "StartTime": _StartTime = Convert.ToDateTime(value); break;
                    case "EndTime": _EndTime = Convert.ToDateTime(value); break;
                    // SortCode is Int32, so a wider value such as 3000000000L throws
                    // OverflowException instead of being truncated.
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    // Uses the same Boolean rules as IsDefault; true here flags the row as
                    // deleted, according to the column description.
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    // The audit IDs convert like ID, so a null creator becomes 0 rather than an
                    // error.
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    // Unknown names are passed to the base indexer unconverted, with the value
                    // exactly as given.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段值属性
        /// <summary>
        /// The identity primary key: DataObjectField(true, true, false, 19) marks it as key,
        /// identity and non-nullable, so the database assigns it on insert and a new instance holds
        /// 0 until then.
        /// </summary>
        private Int64 _ID;
        /// <summary>
        /// 主键ID(自增列)
        /// </summary>
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        [DisplayName("主键ID自增列")]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The field changes only when OnPropertyChanging returns true, and OnPropertyChanged
            // runs after the write, so its handlers already see the new value; every property
            // setter in this class uses this same two-step pattern.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// The column and DataObjectField allow 100 characters, but StringLength validation accepts
        /// only 2 to 50, so a 60-character name fits the column yet fails validation.
        /// </summary>
        private String _PriceConfigurationItems;
        /// <summary>
        /// 广告投放价格配置项名称
        /// </summary>
        [DisplayName("配置项名称")]
        [Description("配置项名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(2, "PriceConfigurationItems", "广告投放价格配置项名称", null, "nvarchar(100)", 0, 0, true)]
        [Required(ErrorMessage = "请输入配置项名称")]
        [StringLength(50, MinimumLength = 2, ErrorMessage = "内容长度介于2到50之间")]
        public virtual String PriceConfigurationItems
        {
            get { return _PriceConfigurationItems; }
            // The setter accepts null or a one-character name; the Required and StringLength
            // attributes reject those only when data-annotation validation is run.
            set { if (OnPropertyChanging("PriceConfigurationItems", value)) { _PriceConfigurationItems = value; OnPropertyChanged("PriceConfigurationItems"); } }
        }

        /// <summary>
        /// A decimal(18,4) column with database default 0; Range validation allows 0 through
        /// 1000000, so 1000000 passes and 1000000.0001 or -1 fails.
        /// </summary>
        private Decimal _ShowAmountPutInPrice;
        /// <summary>
        /// 展示量投放价格
        /// </summary>
        [DisplayName("展示投放价格")]
        [Description("展示投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(3, "ShowAmountPutInPrice", "展示量投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000000, ErrorMessage = "价格必须介于0 到 1000000之间")]
        public virtual Decimal ShowAmountPutInPrice
        {
            get { return _ShowAmountPutInPrice; }
            // The setter itself accepts a negative price; only the Range attribute, when
            // validation is run, turns it away.
            set { if (OnPropertyChanging("ShowAmountPutInPrice", value)) { _ShowAmountPutInPrice = value; OnPropertyChanged("ShowAmountPutInPrice"); } }
        }

        /// <summary>
        /// The click base price uses the same column type, default and 0 to 1000000 range as the
        /// show base price above it.
        /// </summary>
        private Decimal _TrafficPutInPrice;
        /// <summary>
        /// 点击量投放价格
        /// </summary>
        [DisplayName("点击投放价格")]
        [Description("点击投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(4, "TrafficPutInPrice", "点击量投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000000, ErrorMessage = "价格必须介于0 到 1000000之间")]
        public virtual Decimal TrafficPutInPrice
        {
            get { return _TrafficPutInPrice; }
            set { if (OnPropertyChanging("TrafficPutInPrice", value)) { _TrafficPutInPrice = value; OnPropertyChanged("TrafficPutInPrice"); } }
        }

        /// <summary>
        /// First of the eight show ratio columns (column orders 5 to 12). Each is decimal(18,4)
        /// with default 0 and a Range of 0 to 1000 whose message reads the value as a percentage,
        /// so 150 reads as 150%.
        /// </summary>
        private Decimal _ShowPutInPlatFormPt;
        /// <summary>
        /// 展示投放平台价格
        /// </summary>
        [DisplayName("展示投放平台价格")]
        [Description("展示投放平台价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(5, "ShowPutInPlatFormPt", "展示投放平台价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal ShowPutInPlatFormPt
        {
            get { return _ShowPutInPlatFormPt; }
            // DataType(DataType.Currency) on these ratio fields does not bound the value; the only
            // limit comes from Range, so 1000 passes and 1000.0001 fails.
            set { if (OnPropertyChanging("ShowPutInPlatFormPt", value)) { _ShowPutInPlatFormPt = value; OnPropertyChanged("ShowPutInPlatFormPt"); } }
        }

        /// <summary>
        /// Column order 6; like the other ratio columns it keeps four decimal places, so 12.34567
        /// is stored as 12.3457.
        /// </summary>
        private Decimal _ShowSpecificGeographicPt;
        /// <summary>
        /// 展示投放地区特定地理位置价格
        /// </summary>
        [DisplayName("展示投放地区特定地理位置价格")]
        [Description("展示投放地区特定地理位置价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(6, "ShowSpecificGeographicPt", "展示投放地区特定地理位置价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal ShowSpecificGeographicPt
        {
            get { return _ShowSpecificGeographicPt; }
            set { if (OnPropertyChanging("ShowSpecificGeographicPt", value)) { _ShowSpecificGeographicPt = value; OnPropertyChanged("ShowSpecificGeographicPt"); } }
        }

        /// <summary>
        /// Column order 7; its Range and default are identical to the specific-location ratio in
        /// column 6, and the two are separate columns.
        /// </summary>
        private Decimal _ShowDelineationGeographicPt;
        /// <summary>
        /// 展示投放地区圈定地理位置价格
        /// </summary>
        [DisplayName("展示投放地区圈定地理位置价格")]
        [Description("展示投放地区圈定地理位置价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(7, "ShowDelineationGeographicPt", "展示投放地区圈定地理位置价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal ShowDelineationGeographicPt
        {
            get { return _ShowDelineationGeographicPt; }
            set { if (OnPropertyChanging("ShowDelineationGeographicPt", value)) { _ShowDelineationGeographicPt = value; OnPropertyChanged("ShowDelineationGeographicPt"); } }
        }

        /// <summary>
        /// Column order 8; 0 is both the database default and the lowest value Range accepts, so an
        /// untouched column still passes validation.
        /// </summary>
        private Decimal _ShowPutInDatePt;
        /// <summary>
        /// 展示投放时间价格
        /// </summary>
        [DisplayName("展示投放时间价格")]
        [Description("展示投放时间价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(8, "ShowPutInDatePt", "展示投放时间价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal ShowPutInDatePt
        {
            get { return _ShowPutInDatePt; }
            set { if (OnPropertyChanging("ShowPutInDatePt", value)) { _ShowPutInDatePt = value; OnPropertyChanged("ShowPutInDatePt"); } }
        }

        /// <summary>
        /// Column order 9; this holds the same 0 to 1000 ratio rules as the other show ratios.
        /// </summary>
        private Decimal _ShowMobileNetWorkPt;
        /// <summary>
        /// 展示手机网络投放价格
        /// </summary>
        [DisplayName("展示手机网络投放价格")]
        [Description("展示手机网络投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(9, "ShowMobileNetWorkPt", "展示手机网络投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal ShowMobileNetWorkPt
        {
            get { return _ShowMobileNetWorkPt; }
            set { if (OnPropertyChanging("ShowMobileNetWorkPt", value)) { _ShowMobileNetWorkPt = value; OnPropertyChanged("ShowMobileNetWorkPt"); } }
        }

        /// <summary>
        /// Column order 10; a value of -0.5 is accepted by the setter but fails the Range check
        /// when validation runs.
        /// </summary>
        private Decimal _ShowNetWorkPutInPt;
        /// <summary>
        /// 展示网络类型投放价格
        /// </summary>
        [DisplayName("展示网络类型投放价格")]
        [Description("展示网络类型投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(10, "ShowNetWorkPutInPt", "展示网络类型投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal ShowNetWorkPutInPt
        {
            get { return _ShowNetWorkPutInPt; }
            set { if (OnPropertyChanging("ShowNetWorkPutInPt", value)) { _ShowNetWorkPutInPt = value; OnPropertyChanged("ShowNetWorkPutInPt"); } }
        }

        /// <summary>
        /// Column order 11; this has the same decimal(18,4) type, default 0 and 0 to 1000 range as
        /// the other show ratios.
        /// </summary>
        private Decimal _ShowSexPutInPt;
        /// <summary>
        /// 展示性别投放价格
        /// </summary>
        [DisplayName("展示性别投放价格")]
        [Description("展示性别投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(11, "ShowSexPutInPt", "展示性别投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
         [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal ShowSexPutInPt
        {
            get { return _ShowSexPutInPt; }
            set { if (OnPropertyChanging("ShowSexPutInPt", value)) { _ShowSexPutInPt = value; OnPropertyChanged("ShowSexPutInPt"); } }
        }

        /// <summary>
        /// Column order 12, the last show ratio column before the click ratios begin.
        /// </summary>
        private Decimal _ShowAgeSectionPutInPt;
        /// <summary>
        /// 展示年龄段投放价格
        /// </summary>
        [DisplayName("展示年龄段投放价格")]
        [Description("展示年龄段投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(12, "ShowAgeSectionPutInPt", "展示年龄段投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
         [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal ShowAgeSectionPutInPt
        {
            get { return _ShowAgeSectionPutInPt; }
            set { if (OnPropertyChanging("ShowAgeSectionPutInPt", value)) { _ShowAgeSectionPutInPt = value; OnPropertyChanged("ShowAgeSectionPutInPt"); } }
        }

        /// <summary>
        /// First of the eight click ratio columns (orders 13 to 20). They mirror the show ratios at
        /// orders 5 to 12 one for one, with the same type, default and range.
        /// </summary>
        private Decimal _TrafficPutInPlatFormPt;
        /// <summary>
        /// 点击投放平台价格
        /// </summary>
        [DisplayName("点击投放平台价格")]
        [Description("点击投放平台价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(13, "TrafficPutInPlatFormPt", "点击投放平台价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
         [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal TrafficPutInPlatFormPt
        {
            get { return _TrafficPutInPlatFormPt; }
            set { if (OnPropertyChanging("TrafficPutInPlatFormPt", value)) { _TrafficPutInPlatFormPt = value; OnPropertyChanged("TrafficPutInPlatFormPt"); } }
        }

        /// <summary>
        /// Column order 14; this is the click counterpart of the show specific-location ratio at
        /// order 6.
        /// </summary>
        private Decimal _TrafficSpecificGeographicPt;
        /// <summary>
        /// 点击投放地区特定地理位置价格
        /// </summary>
        [DisplayName("点击投放地区特定地理位置价格")]
        [Description("点击投放地区特定地理位置价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(14, "TrafficSpecificGeographicPt", "点击投放地区特定地理位置价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
         [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal TrafficSpecificGeographicPt
        {
            get { return _TrafficSpecificGeographicPt; }
            set { if (OnPropertyChanging("TrafficSpecificGeographicPt", value)) { _TrafficSpecificGeographicPt = value; OnPropertyChanged("TrafficSpecificGeographicPt"); } }
        }

        /// <summary>
        /// Column order 15; this is the click counterpart of the show delineated-location ratio at
        /// order 7.
        /// </summary>
        private Decimal _TrafficDelineationGeographicPt;
        /// <summary>
        /// 点击投放地区圈定地理位置价格
        /// </summary>
        [DisplayName("点击投放地区圈定地理位置价格")]
        [Description("点击投放地区圈定地理位置价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(15, "TrafficDelineationGeographicPt", "点击投放地区圈定地理位置价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
         [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal TrafficDelineationGeographicPt
        {
            get { return _TrafficDelineationGeographicPt; }
            set { if (OnPropertyChanging("TrafficDelineationGeographicPt", value)) { _TrafficDelineationGeographicPt = value; OnPropertyChanged("TrafficDelineationGeographicPt"); } }
        }

        /// <summary>
        /// Column order 16; this is the click counterpart of the show time ratio at order 8.
        /// </summary>
        private Decimal _TrafficPutInDatePt;
        /// <summary>
        /// 点击投放时间价格
        /// </summary>
        [DisplayName("点击投放时间价格")]
        [Description("点击投放时间价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(16, "TrafficPutInDatePt", "点击投放时间价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
         [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal TrafficPutInDatePt
        {
            get { return _TrafficPutInDatePt; }
            set { if (OnPropertyChanging("TrafficPutInDatePt", value)) { _TrafficPutInDatePt = value; OnPropertyChanged("TrafficPutInDatePt"); } }
        }

        /// <summary>
        /// Column order 17; this is the click counterpart of the show mobile network ratio at order
        /// 9.
        /// </summary>
        private Decimal _TrafficMobileNetWorkPt;
        /// <summary>
        /// 点击手机网络投放价格
        /// </summary>
        [DisplayName("点击手机网络投放价格")]
        [Description("点击手机网络投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(17, "TrafficMobileNetWorkPt", "点击手机网络投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
         [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal TrafficMobileNetWorkPt
        {
            get { return _TrafficMobileNetWorkPt; }
            set { if (OnPropertyChanging("TrafficMobileNetWorkPt", value)) { _TrafficMobileNetWorkPt = value; OnPropertyChanged("TrafficMobileNetWorkPt"); } }
        }

        /// <summary>
        /// Column order 18; this is the click counterpart of the show network type ratio at order
        /// 10.
        /// </summary>
        private Decimal _TrafficNetWorkPutInPt;
        /// <summary>
        /// 点击网络类型投放价格
        /// </summary>
        [DisplayName("点击网络类型投放价格")]
        [Description("点击网络类型投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(18, "TrafficNetWorkPutInPt", "点击网络类型投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
         [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal TrafficNetWorkPutInPt
        {
            get { return _TrafficNetWorkPutInPt; }
            set { if (OnPropertyChanging("TrafficNetWorkPutInPt", value)) { _TrafficNetWorkPutInPt = value; OnPropertyChanged("TrafficNetWorkPutInPt"); } }
        }

        /// <summary>
        /// Column order 19; this is the click counterpart of the show sex ratio at order 11.
        /// </summary>
        private Decimal _TrafficSexPutInPt;
        /// <summary>
        /// 点击性别投放价格
        /// </summary>
        [DisplayName("点击性别投放价格")]
        [Description("点击性别投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(19, "TrafficSexPutInPt", "点击性别投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
         [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal TrafficSexPutInPt
        {
            get { return _TrafficSexPutInPt; }
            set { if (OnPropertyChanging("TrafficSexPutInPt", value)) { _TrafficSexPutInPt = value; OnPropertyChanged("TrafficSexPutInPt"); } }
        }

        /// <summary>
        /// Column order 20, the last click ratio column; it is the click counterpart of the show
        /// age ratio at order 12.
        /// </summary>
        private Decimal _TrafficAgeSectionPutInPt;
        /// <summary>
        /// 点击年龄段投放价格
        /// </summary>
        [DisplayName("点击年龄段投放价格")]
        [Description("点击年龄段投放价格")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(20, "TrafficAgeSectionPutInPt", "点击年龄段投放价格", "0", "decimal", 18, 4, false)]
        [Required(ErrorMessage = "必须项")]
        [DataType(DataType.Currency, ErrorMessage = "请输入正确的值")]
        [Range(0, 1000, ErrorMessage = "比例必须介于0% 到 1000%之间")]
        public virtual Decimal TrafficAgeSectionPutInPt
        {
            get { return _TrafficAgeSectionPutInPt; }
            set { if (OnPropertyChanging("TrafficAgeSectionPutInPt", value)) { _TrafficAgeSectionPutInPt = value; OnPropertyChanged("TrafficAgeSectionPutInPt"); } }
        }

        /// <summary>
        /// A bit column with database default 0. GetDefaultAdvertisersDeliveryPrice falls back to
        /// the effective, undeleted row that has this flag set whenever no row starts today.
        /// </summary>
        private Boolean _IsDefault;
        /// <summary>
        /// 是否默认
        /// </summary>
        [DisplayName("是否默认")]
        [Description("是否默认")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(21, "IsDefault", "是否默认", "0", "bit", 0, 0, false)]
        public virtual Boolean IsDefault
        {
            get { return _IsDefault; }
            set { if (OnPropertyChanging("IsDefault", value)) { _IsDefault = value; OnPropertyChanged("IsDefault"); } }
        }

        /// <summary>
        /// DataObjectField marks this column as nullable, but the field is a non-nullable DateTime,
        /// so an unset value is DateTime.MinValue in memory. GetDefaultAdvertisersDeliveryPrice
        /// matches the date part of this column against the server's current date.
        /// </summary>
        private DateTime _StartTime;
        /// <summary>
        /// 开始时间
        /// </summary>
        [DisplayName("开始时间")]
        [Description("开始时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(22, "StartTime", "开始时间", null, "datetime", 3, 0, false)]
        public virtual DateTime StartTime
        {
            get { return _StartTime; }
            set { if (OnPropertyChanging("StartTime", value)) { _StartTime = value; OnPropertyChanged("StartTime"); } }
        }

        /// <summary>
        /// Also marked nullable in DataObjectField; GetDefaultAdvertisersDeliveryPrice copies this
        /// value but filters only on StartTime, so a passed end time does not exclude a row there.
        /// </summary>
        private DateTime _EndTime;
        /// <summary>
        /// 结束时间
        /// </summary>
        [DisplayName("结束时间")]
        [Description("结束时间")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(23, "EndTime", "结束时间", null, "datetime", 3, 0, false)]
        public virtual DateTime EndTime
        {
            get { return _EndTime; }
            set { if (OnPropertyChanging("EndTime", value)) { _EndTime = value; OnPropertyChanged("EndTime"); } }
        }

        /// <summary>
        /// The first key of Search's default order, ascending, ahead of ModifiedOn descending; for
        /// example, rows with SortCode 2, 1 and 1 are listed 1, 1, 2, and the two 1s are ordered
        /// newest ModifiedOn first.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>
        /// 排序号
        /// </summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "SortCode", "排序号", "0", "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        /// <summary>
        /// The database default is 1, but a new in-memory instance starts as false, as every
        /// Boolean field does, until it is set. Search, GetDefaultAdvertisersDeliveryPrice,
        /// CheckValueIsExist and CheckDataIsModified see only rows where this is true; FindByID
        /// does not filter on it.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>
        /// 是否有效(0：无效 1：有效)
        /// </summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(25, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// A bit column; true flags the row as deleted. The query methods that require IsEffective
        /// also require this to be false, so flagged rows drop out of them while FindByID can still
        /// return them.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>
        /// 是否删除(0：未删除 1：已删除)
        /// </summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(26, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        /// <summary>
        /// Non-nullable with no database default declared, unlike the flag and price columns, so
        /// its value is whatever the caller sets before saving.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>
        /// 创建时间
        /// </summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(27, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        /// <summary>
        /// A bigint column with no default; it converts from the indexer the same way as ID.
        /// </summary>
        private Int64 _CreatedBy;
        /// <summary>
        /// 创建者ID
        /// </summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(28, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        /// <summary>
        /// Stored as nvarchar(150) and marked non-nullable in DataObjectField, with no validation
        /// attributes, unlike PriceConfigurationItems.
        /// </summary>
        private String _CreatedByName;
        /// <summary>
        /// 创建者名称
        /// </summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(29, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// CheckDataIsModified compares this value, formatted to the second, against the stored row
        /// to tell whether that row changed since this copy was loaded; Search also sorts by it
        /// descending after SortCode.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>
        /// 修改时间
        /// </summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(30, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        /// <summary>
        /// A bigint column with no default, matching CreatedBy in type and conversion.
        /// </summary>
        private Int64 _ModifiedBy;
        /// <summary>
        /// 修改者ID
        /// </summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(31, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        /// <summary>
        /// An nvarchar(150) column, the same as CreatedByName, with no validation attributes.
        /// </summary>
        private String _ModifiedByName;
        /// <summary>
        /// 修改者名称
        /// </summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(32, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }
        #endregion
        #endregion
    }
}
