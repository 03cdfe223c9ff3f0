/*
 * Maps one row of the ADRequestBodyAPI table, on the MASPBiz SQL Server connection, to an XCode
 * entity. The row carries a result status and message, ad size, refresh interval, billing type and
 * price, display and click types, ad body, and creator and modifier audit fields. Property setters
 * pass every change through OnPropertyChanging and OnPropertyChanged, while the string indexer
 * reads and writes the same backing fields directly by name. The nested _ class resolves column
 * metadata from Meta.Table so queries can name fields without literals, and FindByID chooses
 * between a database query and the entity cache depending on how many rows the table holds.
 */
using System;
using System.Data;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.Log;
using Garvolor.Dalnoria.Entities;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>广告内容体请求API</summary>
    [Serializable]
    [DataObject]
    [Description("广告内容体请求API")]
    [BindIndex("PK_ADREQUESTBODYAPI", true, "ID")]
    [BindTable("ADRequestBodyAPI", Description = "广告内容体请求API", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class ADRequestBodyAPI : BaseDalnoriaEntity<ADRequestBodyAPI> , IADRequestBodyAPI
    {
        #region 属性
        /// <summary>
        /// Primary key: DataObjectField marks it as a non-nullable identity key of length 19,
        /// matching the bigint column bound at ordinal 1.
        /// </summary>
        private Int64 _ID;
        [DisplayName("编号")]
        [Description("编号")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "编号", null, "bigint", 19, 0, false)]
        public virtual Int64 ID { get { return _ID; } set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } } }

        /// <summary>
        /// Setter rule shared by every property in this class: the new value is stored only when
        /// OnPropertyChanging returns true, and only then is OnPropertyChanged raised, so a
        /// rejected change leaves the old value in place.
        /// </summary>
        private Int32 _Status;
        /// <summary>返回处理结果，如1表示正常，2表示异常</summary>
        [DisplayName("返回处理结果，如1表示正常，2表示异常")]
        [Description("返回处理结果，如1表示正常，2表示异常")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "Status", "返回处理结果，如1表示正常，2表示异常", null, "int", 10, 0, false)]
        public virtual Int32 Status { get { return _Status; } set { if (OnPropertyChanging("Status", value)) { _Status = value; OnPropertyChanged("Status"); } } }

        /// <summary>
        /// Bound to an nvarchar(500) column whose BindColumn nullable flag is true; the setter
        /// checks neither null nor length.
        /// </summary>
        private String _Msg;
        [DisplayName("当status异常的时候的信息")]
        [Description("当status异常的时候的信息")]
        [DataObjectField(false, false, false, 500)]
        [BindColumn(3, "Msg", "当status异常的时候的信息", null, "nvarchar(500)", 0, 0, true)]
        public virtual String Msg { get { return _Msg; } set { if (OnPropertyChanging("Msg", value)) { _Msg = value; OnPropertyChanged("Msg"); } } }

        /// <summary>
        /// Width and Height are plain int columns; zero or negative sizes pass the setter
        /// unchanged.
        /// </summary>
        private Int32 _Width;
        [DisplayName("广告宽度")]
        [Description("广告宽度")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "Width", "广告宽度", null, "int", 10, 0, false)]
        public virtual Int32 Width { get { return _Width; } set { if (OnPropertyChanging("Width", value)) { _Width = value; OnPropertyChanged("Width"); } } }

        private Int32 _Height;
        [DisplayName("广告高度")]
        [Description("广告高度")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "Height", "广告高度", null, "int", 10, 0, false)]
        public virtual Int32 Height { get { return _Height; } set { if (OnPropertyChanging("Height", value)) { _Height = value; OnPropertyChanged("Height"); } } }

        /// <summary>
        /// Refresh interval in seconds, stored as given with no lower bound, so 0 or a negative
        /// number is kept as is.
        /// </summary>
        private Int32 _Refresh;
        [DisplayName("广告将在多长时间之后刷新，单位秒")]
        [Description("广告将在多长时间之后刷新，单位秒")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "Refresh", "广告将在多长时间之后刷新，单位秒", null, "int", 10, 0, false)]
        public virtual Int32 Refresh { get { return _Refresh; } set { if (OnPropertyChanging("Refresh", value)) { _Refresh = value; OnPropertyChanged("Refresh"); } } }

        /// <summary>
        /// The Type property is bound to the column named "Pirce_type", so raw SQL must use that
        /// column name while code uses Type or _.Type.
        /// </summary>
        private Int32 _Type;
        [DisplayName("广告计费类型，如1表示CPM，2表示CPC，3表示CMA")]
        [Description("广告计费类型，如1表示CPM，2表示CPC，3表示CMA")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "Pirce_type", "广告计费类型，如1表示CPM，2表示CPC，3表示CMA", null, "int", 10, 0, false)]
        public virtual Int32 Type { get { return _Type; } set { if (OnPropertyChanging("Type", value)) { _Type = value; OnPropertyChanged("Type"); } } }

        /// <summary>
        /// The column binding gives precision 18 and scale 4, so the stored column keeps at most
        /// four digits after the decimal point even though the in-memory Decimal may hold more.
        /// </summary>
        private Decimal _Price;
        [DisplayName("广告价格，单位元")]
        [Description("广告价格，单位元")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(8, "Price", "广告价格，单位元", null, "decimal", 18, 4, false)]
        public virtual Decimal Price { get { return _Price; } set { if (OnPropertyChanging("Price", value)) { _Price = value; OnPropertyChanged("Price"); } } }

        /// <summary>
        /// Adtype is a plain int; the setter accepts any value, including ones outside those listed
        /// in its description.
        /// </summary>
        private Int32 _Adtype;
        [DisplayName("广告展示类型，如1表示文字+图标广告，2表示图片广告")]
        [Description("广告展示类型，如1表示文字+图标广告，2表示图片广告")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "Adtype", "广告展示类型，如1表示文字+图标广告，2表示图片广告", null, "int", 10, 0, false)]
        public virtual Int32 Adtype { get { return _Adtype; } set { if (OnPropertyChanging("Adtype", value)) { _Adtype = value; OnPropertyChanged("Adtype"); } } }

        /// <summary>
        /// The Clicktype value decides, per the descriptions, what Adbody should contain, but
        /// nothing in this class checks that the two agree.
        /// </summary>
        private Int32 _Clicktype;
        [DisplayName("广告点击后类型，如1表示网站推广，2表示应用下载，3表示拨打电话，4表示发送短信，5表示发送邮件，6表示富媒体，7表示视频，8表示查看地图等等")]
        [Description("广告点击后类型，如1表示网站推广，2表示应用下载，3表示拨打电话，4表示发送短信，5表示发送邮件，6表示富媒体，7表示视频，8表示查看地图等等")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "Clicktype", "广告点击后类型，如1表示网站推广，2表示应用下载，3表示拨打电话，4表示发送短信，5表示发送邮件，6表示富媒体，7表示视频，8表示查看地图等等", null, "int", 10, 0, false)]
        public virtual Int32 Clicktype { get { return _Clicktype; } set { if (OnPropertyChanging("Clicktype", value)) { _Clicktype = value; OnPropertyChanged("Clicktype"); } } }

        /// <summary>
        /// Mapped to an nvarchar(50) column; the setter performs no length check against that
        /// limit.
        /// </summary>
        private String _Adbody;
        [DisplayName("广告内容，如Clicktype选择了1，则这部分需要填充网址")]
        [Description("广告内容，如Clicktype选择了1，则这部分需要填充网址")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(11, "Adbody", "广告内容，如Clicktype选择了1，则这部分需要填充网址", null, "nvarchar(50)", 0, 0, true)]
        public virtual String Adbody { get { return _Adbody; } set { if (OnPropertyChanging("Adbody", value)) { _Adbody = value; OnPropertyChanged("Adbody"); } } }

        /// <summary>
        /// As a non-nullable DateTime, CreatedOn holds DateTime.MinValue until something assigns
        /// it.
        /// </summary>
        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(12, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn { get { return _CreatedOn; } set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } } }

        /// <summary>
        /// CreatedBy and CreatedByName are separate columns, so the name is stored as assigned
        /// rather than looked up from the ID.
        /// </summary>
        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(13, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy { get { return _CreatedBy; } set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } } }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(14, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName { get { return _CreatedByName; } set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } } }

        /// <summary>
        /// The modification fields mirror the creation fields in type and column shape and follow
        /// the same setter rule.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(15, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn { get { return _ModifiedOn; } set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } } }

        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(16, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy { get { return _ModifiedBy; } set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } } }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(17, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName { get { return _ModifiedByName; } set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } } }
        #endregion
        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损失
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Each known name returns its boxed backing field directly, without going through the
            // property getter.
            get
            {
                switch (name)
                {
                    case "ID" : return _ID;
                    case "Status" : return _Status;
                    case "Msg" : return _Msg;
                    case "Width" : return _Width;
                    case "Height" : return _Height;
                    case "Refresh" : return _Refresh;
                    case "Type" : return _Type;
                    case "Price" : return _Price;
                    case "Adtype" : return _Adtype;
                    case "Clicktype" : return _Clicktype;
                    case "Adbody" : return _Adbody;
                    case "CreatedOn" : return _CreatedOn;
                    case "CreatedBy" : return _CreatedBy;
                    case "CreatedByName" : return _CreatedByName;
                    case "ModifiedOn" : return _ModifiedOn;
                    case "ModifiedBy" : return _ModifiedBy;
                    case "ModifiedByName" : return _ModifiedByName;
                    // Names not listed here fall through to the base indexer, so a misspelled name
                    // is not caught by this switch.
                    default: return base[name];
                }
            }
            // Writes go straight to the backing fields, skipping OnPropertyChanging and
            // OnPropertyChanged, so a value set through the indexer cannot be vetoed and raises no
            // change notification from this class.
            set
            {
                switch (name)
                {
                    // Convert.ToInt64 parses strings such as "42" into 42, turns null into 0 and
                    // throws FormatException for text that is not a number; the other numeric
                    // cases behave the same way.
                    case "ID" : _ID = Convert.ToInt64(value); break;
                    case "Status" : _Status = Convert.ToInt32(value); break;
                    case "Msg" : _Msg = Convert.ToString(value); break;
                    case "Width" : _Width = Convert.ToInt32(value); break;
                    case "Height" : _Height = Convert.ToInt32(value); break;
                    case "Refresh" : _Refresh = Convert.ToInt32(value); break;
                    case "Type" : _Type = Convert.ToInt32(value); break;
                    // Convert.ToDecimal accepts numbers or numeric strings, for example 2.5
                    // becomes 2.5m.
                    case "Price" : _Price = Convert.ToDecimal(value); break;
                    case "Adtype" : _Adtype = Convert.ToInt32(value); break;
                    case "Clicktype" : _Clicktype = Convert.ToInt32(value); break;
                    case "Adbody" : _Adbody = Convert.ToString(value); break;
                    // Convert.ToDateTime parses strings using the current culture, so date text in
                    // another format can fail with FormatException.
                    case "CreatedOn" : _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy" : _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName" : _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn" : _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy" : _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName" : _ModifiedByName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得广告内容体请求API字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Static handles initialised on the first use of _; each name must match a property
            /// name exactly for Meta.Table.FindByName to find its field.
            /// </summary>
            public static readonly Field ID = FindByName("ID");
            public static readonly Field Status = FindByName("Status");
            public static readonly Field Msg = FindByName("Msg");
            public static readonly Field Width = FindByName("Width");
            public static readonly Field Height = FindByName("Height");
            public static readonly Field Refresh = FindByName("Refresh");
            public static readonly Field Type = FindByName("Type");
            public static readonly Field Price = FindByName("Price");
            public static readonly Field Adtype = FindByName("Adtype");
            public static readonly Field Clicktype = FindByName("Clicktype");
            public static readonly Field Adbody = FindByName("Adbody");
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Shared lookup that all handles above go through, reading the column list from the
            /// entity's table metadata.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ADRequestBodyAPI FindByID(Int64 id)
        {
            // When the table holds more than 5000 rows the lookup goes to the database; for
            // example, with 6000 rows Find(_.ID, id) runs a query, while with 3000 rows the next
            // line searches the in-memory entity cache.
            if (Meta.Count > 5000) return Find(_.ID, id);
            // Searches the cached entity list by ID.
            return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion

        #region 高级查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();

            // A null or empty key adds no condition, leaving the expression empty.
            if (!String.IsNullOrEmpty(key))
            {
                // SearchWhereByKeys系列方法用于构建针对字符串字段的模糊搜索，当然可以自定义
                SearchWhereByKeys(exp.Builder, key);
            }

            // Returns the accumulated expression as the method's String result.
            return exp;
        }
        #endregion
    }
}
