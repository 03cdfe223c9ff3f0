/*
 * Maps rows of the vwContactUs database view (IsView in BindTable) in the MASPBiz connection to an
 * XCode entity with seventeen nullable columns: an AppCode, contact details, a sort value, status
 * flags, and creation and modification audit fields. GetPagerData is the main query. It builds a
 * SQL filter for effective, non-deleted rows of one AppCode, passes the caller's sort text through
 * CheckOrder, and asks FindAll for one page starting at PageIndex * PageSize. CheckOrder relies on
 * Meta.Table to accept only sort items that name real columns, and the nested _ class caches the
 * same column metadata as Field objects.
 */
using System;
using System.ComponentModel;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using NewLife;
using NewLife.Data;
using NewLife.Log;
using NewLife.Reflection;
using NewLife.Web;
using System.Collections.Generic;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary></summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindTable("vwContactUs", Description = "", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer, IsView = true)]
    public class VwContactUs : BaseDalnoriaEntity<VwContactUs>, IVwContactUs
    {
		#region 属性
        private String _AppCode;
		[DisplayName("AppCode")]
		[Description("")]
        [DataObjectField(false, false, true, 100)]
		[BindColumn(1, "AppCode", "", null, "nvarchar(100)", 0, 0, true)]
		public virtual String AppCode
		{
			get { return _AppCode; }
			set { if (OnPropertyChanging("AppCode", value)) { _AppCode = value; OnPropertyChanged("AppCode"); } }
		}

        /// <summary>
        /// The DataObjectField flags mark this ID as neither primary key nor identity, so in this
        /// mapping it is an ordinary nullable column.
        /// </summary>
        private Int64 _ID;
		[DisplayName("ID")]
		[Description("")]
        [DataObjectField(false, false, true, 19)]
		[BindColumn(2, "ID", "", null, "bigint", 19, 0, false)]
		public virtual Int64 ID
		{
			get { return _ID; }
			set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
		}

        private String _Title;
		[DisplayName("Title")]
		[Description("")]
        [DataObjectField(false, false, true, 100)]
		[BindColumn(3, "Title", "", null, "nvarchar(100)", 0, 0, true)]
		public virtual String Title
		{
			get { return _Title; }
			set { if (OnPropertyChanging("Title", value)) { _Title = value; OnPropertyChanged("Title"); } }
		}

        private String _Tel;
		[DisplayName("Tel")]
		[Description("")]
        [DataObjectField(false, false, true, 300)]
		[BindColumn(4, "Tel", "", null, "nvarchar(300)", 0, 0, true)]
		public virtual String Tel
		{
			get { return _Tel; }
			set { if (OnPropertyChanging("Tel", value)) { _Tel = value; OnPropertyChanged("Tel"); } }
		}

        private String _Tax;
		[DisplayName("Tax")]
		[Description("")]
        [DataObjectField(false, false, true, 300)]
		[BindColumn(5, "Tax", "", null, "nvarchar(300)", 0, 0, true)]
		public virtual String Tax
		{
			get { return _Tax; }
			set { if (OnPropertyChanging("Tax", value)) { _Tax = value; OnPropertyChanged("Tax"); } }
		}

        private String _QQ;
		[DisplayName("QQ")]
		[Description("")]
        [DataObjectField(false, false, true, 300)]
		[BindColumn(6, "QQ", "", null, "nvarchar(300)", 0, 0, true)]
		public virtual String QQ
		{
			get { return _QQ; }
			set { if (OnPropertyChanging("QQ", value)) { _QQ = value; OnPropertyChanged("QQ"); } }
		}

        private String _Email;
		[DisplayName("Email")]
		[Description("")]
        [DataObjectField(false, false, true, 300)]
		[BindColumn(7, "Email", "", null, "nvarchar(300)", 0, 0, true)]
		public virtual String Email
		{
			get { return _Email; }
			set { if (OnPropertyChanging("Email", value)) { _Email = value; OnPropertyChanged("Email"); } }
		}

        private String _ContactAddress;
		[DisplayName("ContactAddress")]
		[Description("")]
        [DataObjectField(false, false, true, 1000)]
		[BindColumn(8, "ContactAddress", "", null, "nvarchar(1000)", 0, 0, true)]
		public virtual String ContactAddress
		{
			get { return _ContactAddress; }
			set { if (OnPropertyChanging("ContactAddress", value)) { _ContactAddress = value; OnPropertyChanged("ContactAddress"); } }
		}

        /// <summary>
        /// Rows are ordered by this column only when the caller names it in the Order argument of
        /// GetPagerData.
        /// </summary>
        private Int32 _SortCode;
		[DisplayName("SortCode")]
		[Description("")]
        [DataObjectField(false, false, true, 10)]
		[BindColumn(9, "SortCode", "", null, "int", 10, 0, false)]
		public virtual Int32 SortCode
		{
			get { return _SortCode; }
			set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
		}

        /// <summary>
        /// GetPagerData returns only rows where this bit is 1, so a row set to false never appears
        /// in its pages.
        /// </summary>
        private Boolean _IsEffective;
		[DisplayName("IsEffective")]
		[Description("")]
        [DataObjectField(false, false, true, 1)]
		[BindColumn(10, "IsEffective", "", null, "bit", 0, 0, false)]
		public virtual Boolean IsEffective
		{
			get { return _IsEffective; }
			set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
		}

        /// <summary>
        /// A bit column, not a numeric code; GetPagerData keeps only rows where it is 0.
        /// </summary>
        private Boolean _DeletionStateCode;
		[DisplayName("DeletionStateCode")]
		[Description("")]
        [DataObjectField(false, false, true, 1)]
		[BindColumn(11, "DeletionStateCode", "", null, "bit", 0, 0, false)]
		public virtual Boolean DeletionStateCode
		{
			get { return _DeletionStateCode; }
			set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
		}

        /// <summary>
        /// The column is declared nullable but the property is a non-nullable DateTime; the indexer
        /// setter fills it with Convert.ToDateTime, which gives DateTime.MinValue for null.
        /// </summary>
        private DateTime _CreatedOn;
		[DisplayName("CreatedOn")]
		[Description("")]
        [DataObjectField(false, false, true, 3)]
		[BindColumn(12, "CreatedOn", "", null, "datetime", 3, 0, false)]
		public virtual DateTime CreatedOn
		{
			get { return _CreatedOn; }
			set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
		}

        /// <summary>
        /// CreatedBy and ModifiedBy are varchar(50) with the Unicode flag off, while the matching
        /// ByName columns are nvarchar(150).
        /// </summary>
        private String _CreatedBy;
		[DisplayName("CreatedBy")]
		[Description("")]
        [DataObjectField(false, false, true, 50)]
		[BindColumn(13, "CreatedBy", "", null, "varchar(50)", 0, 0, false)]
		public virtual String CreatedBy
		{
			get { return _CreatedBy; }
			set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
		}

        private String _CreatedByName;
		[DisplayName("CreatedByName")]
		[Description("")]
        [DataObjectField(false, false, true, 150)]
		[BindColumn(14, "CreatedByName", "", null, "nvarchar(150)", 0, 0, true)]
		public virtual String CreatedByName
		{
			get { return _CreatedByName; }
			set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
		}

        private DateTime _ModifiedOn;
		[DisplayName("ModifiedOn")]
		[Description("")]
        [DataObjectField(false, false, true, 3)]
		[BindColumn(15, "ModifiedOn", "", null, "datetime", 3, 0, false)]
		public virtual DateTime ModifiedOn
		{
			get { return _ModifiedOn; }
			set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
		}

        private String _ModifiedBy;
		[DisplayName("ModifiedBy")]
		[Description("")]
        [DataObjectField(false, false, true, 50)]
		[BindColumn(16, "ModifiedBy", "", null, "varchar(50)", 0, 0, false)]
		public virtual String ModifiedBy
		{
			get { return _ModifiedBy; }
			set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
		}

        private String _ModifiedByName;
		[DisplayName("ModifiedByName")]
		[Description("")]
        [DataObjectField(false, false, true, 150)]
		[BindColumn(17, "ModifiedByName", "", null, "nvarchar(150)", 0, 0, true)]
		public virtual String ModifiedByName
		{
			get { return _ModifiedByName; }
			set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
		}
		#endregion

		#region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>一个索引，基类使用反射实现。</remarks>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
			get
			{
			    // Exact, case-sensitive column names return their backing field; any other name
			    // goes to the base indexer.
			    switch (name)
			    {
				    case "AppCode" : return _AppCode;
				    case "ID" : return _ID;
				    case "Title" : return _Title;
				    case "Tel" : return _Tel;
				    case "Tax" : return _Tax;
				    case "QQ" : return _QQ;
				    case "Email" : return _Email;
				    case "ContactAddress" : return _ContactAddress;
				    case "SortCode" : return _SortCode;
				    case "IsEffective" : return _IsEffective;
				    case "DeletionStateCode" : return _DeletionStateCode;
				    case "CreatedOn" : return _CreatedOn;
				    case "CreatedBy" : return _CreatedBy;
				    case "CreatedByName" : return _CreatedByName;
				    case "ModifiedOn" : return _ModifiedOn;
				    case "ModifiedBy" : return _ModifiedBy;
				    case "ModifiedByName" : return _ModifiedByName;
				    default: return base[name];
				}
			}
			set
			{
			    // Direct assignments that skip the change hooks. Convert gives 0, false or
			    // DateTime.MinValue for a null value-type field, and throws FormatException on
			    // text that cannot be converted.
			    switch (name)
			    {
				    case "AppCode" : _AppCode = Convert.ToString(value); break;
				    case "ID" : _ID = Convert.ToInt64(value); break;
				    case "Title" : _Title = Convert.ToString(value); break;
				    case "Tel" : _Tel = Convert.ToString(value); break;
				    case "Tax" : _Tax = Convert.ToString(value); break;
				    case "QQ" : _QQ = Convert.ToString(value); break;
				    case "Email" : _Email = Convert.ToString(value); break;
				    case "ContactAddress" : _ContactAddress = Convert.ToString(value); break;
				    case "SortCode" : _SortCode = Convert.ToInt32(value); break;
				    case "IsEffective" : _IsEffective = Convert.ToBoolean(value); break;
				    case "DeletionStateCode" : _DeletionStateCode = Convert.ToBoolean(value); break;
				    case "CreatedOn" : _CreatedOn = Convert.ToDateTime(value); break;
				    case "CreatedBy" : _CreatedBy = Convert.ToString(value); break;
				    case "CreatedByName" : _CreatedByName = Convert.ToString(value); break;
				    case "ModifiedOn" : _ModifiedOn = Convert.ToDateTime(value); break;
				    case "ModifiedBy" : _ModifiedBy = Convert.ToString(value); break;
				    case "ModifiedByName" : _ModifiedByName = Convert.ToString(value); break;
				    default: base[name] = value; break;
				}
			}
		}
		#endregion

		#region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>AppCode</summary>
            public static readonly Field AppCode = FindByName("AppCode");

            ///<summary>ID</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>Title</summary>
            public static readonly Field Title = FindByName("Title");

            ///<summary>Tel</summary>
            public static readonly Field Tel = FindByName("Tel");

            ///<summary>Tax</summary>
            public static readonly Field Tax = FindByName("Tax");

            ///<summary>QQ</summary>
            public static readonly Field QQ = FindByName("QQ");

            ///<summary>Email</summary>
            public static readonly Field Email = FindByName("Email");

            ///<summary>ContactAddress</summary>
            public static readonly Field ContactAddress = FindByName("ContactAddress");

            ///<summary>SortCode</summary>
            public static readonly Field SortCode = FindByName("SortCode");

            ///<summary>IsEffective</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

            ///<summary>DeletionStateCode</summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

            ///<summary>CreatedOn</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");

            ///<summary>CreatedBy</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");

            ///<summary>CreatedByName</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");

            ///<summary>ModifiedOn</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            ///<summary>ModifiedBy</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            ///<summary>ModifiedByName</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Each static field above resolves its column from Meta.Table once, when this nested
            /// class is first initialised.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
		#endregion

        #region 查询
        private static string SearchWhere(string key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            // SearchWhereByKeys系列方法用于构建针对字符串字段的模糊搜索，限定了仅在参数key不为空时才生成常量字符串表达式
            var p = new WhereExpression();
            // A null or empty key leaves the expression with no condition.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(p.Builder, key);
            return p;
        }

        /// <summary>
        /// Returns one page of contact rows for a single AppCode, ordered by the checked Order
        /// text. PageIndex counts from zero, so PageIndex 2 with PageSize 10 skips the first 20
        /// matching rows and returns up to the next 10.
        /// </summary>
        public static List<VwContactUs> GetPagerData(string AppCode, string Order, int PageIndex, int PageSize)
        {
            /// 如果不设置AppCode就返回空
            var entityList = new List<VwContactUs>();
            try
            {
                // The fixed filter keeps rows that are effective and not marked deleted; this
                // string.Format has no placeholders, so the text is used exactly as written.
                string _where = string.Format(" IsEffective=1 and DeletionStateCode=0 ");
                // Each single quote in AppCode is doubled so the value stays inside the SQL string
                // literal, for example ab'c becomes ab''c. A null AppCode becomes an empty
                // literal.
                _where += string.Format(" and AppCode='{0}' ", (AppCode ?? "").Replace("'", "''"));
                // The FindAll arguments are the where text, the checked order, an empty select
                // list, the start row and the page size; ToList copies the result into a List.
                entityList = VwContactUs.FindAll(_where, CheckOrder(Order), "",
                   PageIndex * PageSize, PageSize).ToList();
            }
            catch (Exception)
            {
                throw;
            }
            // A failing query is rethrown by the catch above, so an empty list returned here means
            // no rows matched, not that an error occurred.
            return entityList;
        }

        /// <summary>
        /// Checks a comma-separated sort text before it reaches FindAll. It returns the original
        /// string unchanged when every item passes, and null as soon as any item fails, which drops
        /// the caller's ordering entirely.
        /// </summary>
        private static string CheckOrder(string order)
        {
            // Null or empty input is passed through as is, meaning no explicit order.
            if (String.IsNullOrEmpty(order)) return order;
            foreach (var item in order.Split(','))
            {
                // A null separator array splits on whitespace and empty entries are dropped, so "
                // SortCode   desc " yields exactly two parts.
                var parts = item.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                // An empty item, such as the one between the commas of "Title,,Email", or an item
                // with three or more words fails the whole order.
                if (parts.Length == 0 || parts.Length > 2) return null;
                // Square brackets around the column name are trimmed before the lookup, so
                // "[SortCode]" is accepted, and a name that is not a column of the view returns
                // null.
                if (Meta.Table.FindByName(parts[0].Trim('[', ']')) == null) return null;
                // A second word must be asc or desc in any letter case: "SortCode DESC" passes and
                // "SortCode down" does not.
                if (parts.Length == 2
                    && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase)
                    && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase)) return null;
            }
            // For example, "SortCode desc, [CreatedOn]" passes every check and is returned exactly
            // as given, spaces and brackets included.
            return order;
        }
        #endregion

		#region 扩展属性
		#endregion
	}
}
