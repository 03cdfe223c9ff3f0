/*
 * Maps the SQL Server view vwCooperationPartners, on the MASPBiz connection, onto an XCode entity
 * whose fourteen properties mirror the view's columns in BindColumn order. Each property setter
 * goes through the OnPropertyChanging/OnPropertyChanged pair. The string indexer reads and writes
 * the same backing fields by column name. The two static queries return only rows with
 * IsEffective=1 and DeletionStateCode=0 for one AppCode: the app code is quote-escaped by
 * EscapeValue and the caller's sort text is filtered by SafeOrder before either is spliced into
 * SQL. The nested _ class caches the column metadata for building field-based conditions.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;


using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>合作伙伴表</summary>
    [Serializable]
    [DataObject]
    [Description("合作伙伴表")]
    [BindTable("vwCooperationPartners", Description = "合作伙伴表", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer, IsView = true)]
    public class VwCooperationPartners : BaseDalnoriaEntity<VwCooperationPartners>, IVwCooperationPartners
    {
        #region 属性
        /// <summary>
        /// Backing field for the first view column. In BindColumn, the trailing true marks nvarchar
        /// as Unicode, while DataObjectField(false, false, true, 100) flags it as non-key,
        /// non-identity, nullable, with length 100.
        /// </summary>
        private string _AppCode;
        [DisplayName("AppCode")]
        [Description("")]
        [DataObjectField(false, false, true, 100), BindColumn(1, "AppCode", "", null, "nvarchar(100)", 0, 0, true)]
        public virtual string AppCode
        {
            get { return _AppCode; }
            // The value is stored and the changed notification raised only when OnPropertyChanging
            // returns true; if it returns false, the assignment is dropped without an error. Every
            // property below follows the same pattern.
            set { if (OnPropertyChanging("AppCode", value)) { _AppCode = value; OnPropertyChanged("AppCode"); } }
        }
        /// <summary>
        /// DataObjectField does not flag ID as a key or identity. The 19 is the digit precision of
        /// bigint, repeated in BindColumn.
        /// </summary>
        private Int64 _ID;
        [DisplayName("ID")]
        [Description("")]
        [DataObjectField(false, false, true, 19), BindColumn(2, "ID", "", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }
        private string _PartnersName;
        [DisplayName("PartnersName")]
        [Description("")]
        [DataObjectField(false, false, true, 50), BindColumn(3, "PartnersName", "", null, "nvarchar(50)", 0, 0, true)]
        public virtual string PartnersName
        {
            get { return _PartnersName; }
            set { if (OnPropertyChanging("PartnersName", value)) { _PartnersName = value; OnPropertyChanged("PartnersName"); } }
        }
        private string _PartnersImageUrl;
        [DisplayName("PartnersImageUrl")]
        [Description("")]
        [DataObjectField(false, false, true, 300), BindColumn(4, "PartnersImageUrl", "", null, "nvarchar(300)", 0, 0, true)]
        public virtual string PartnersImageUrl
        {
            get { return _PartnersImageUrl; }
            set { if (OnPropertyChanging("PartnersImageUrl", value)) { _PartnersImageUrl = value; OnPropertyChanged("PartnersImageUrl"); } }
        }
        private string _WebSite;
        [DisplayName("WebSite")]
        [Description("")]
        [DataObjectField(false, false, true, 300), BindColumn(5, "WebSite", "", null, "nvarchar(300)", 0, 0, true)]
        public virtual string WebSite
        {
            get { return _WebSite; }
            set { if (OnPropertyChanging("WebSite", value)) { _WebSite = value; OnPropertyChanged("WebSite"); } }
        }
        /// <summary>
        /// SortCode is not read by either query here, so ordering by it happens only when a caller
        /// passes it in the Order text, for example "SortCode asc".
        /// </summary>
        private Int32 _SortCode;
        [DisplayName("SortCode")]
        [Description("")]
        [DataObjectField(false, false, true, 10), BindColumn(6, "SortCode", "", null, "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }
        /// <summary>
        /// Both query methods filter on IsEffective=1, so every entity they return has IsEffective
        /// true.
        /// </summary>
        private Boolean _IsEffective;
        [DisplayName("IsEffective")]
        [Description("")]
        [DataObjectField(false, false, true, 1), BindColumn(7, "IsEffective", "", null, "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }
        /// <summary>
        /// Both query methods filter on DeletionStateCode=0, so every entity they return has this
        /// flag false.
        /// </summary>
        private Boolean _DeletionStateCode;
        [DisplayName("DeletionStateCode")]
        [Description("")]
        [DataObjectField(false, false, true, 1), BindColumn(8, "DeletionStateCode", "", null, "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }
        private DateTime _CreatedOn;
        [DisplayName("CreatedOn")]
        [Description("")]
        [DataObjectField(false, false, true, 3), BindColumn(9, "CreatedOn", "", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }
        /// <summary>
        /// Unlike the name columns, this is varchar, so BindColumn's Unicode argument is false;
        /// ModifiedBy matches it.
        /// </summary>
        private String _CreatedBy;
        [DisplayName("CreatedBy")]
        [Description("")]
        [DataObjectField(false, false, true, 50), BindColumn(10, "CreatedBy", "", null, "varchar(50)", 0, 0, false)]
        public virtual String CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }
        private string _CreatedByName;
        [DisplayName("CreatedByName")]
        [Description("")]
        [DataObjectField(false, false, true, 150), BindColumn(11, "CreatedByName", "", null, "nvarchar(150)", 0, 0, true)]
        public virtual string CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }
        private DateTime _ModifiedOn;
        [DisplayName("ModifiedOn")]
        [Description("")]
        [DataObjectField(false, false, true, 3), BindColumn(12, "ModifiedOn", "", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }
        private String _ModifiedBy;
        [DisplayName("ModifiedBy")]
        [Description("")]
        [DataObjectField(false, false, true, 50), BindColumn(13, "ModifiedBy", "", null, "varchar(50)", 0, 0, false)]
        public virtual String ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }
        private string _ModifiedByName;
        [DisplayName("ModifiedByName")]
        [Description("")]
        [DataObjectField(false, false, true, 150), BindColumn(14, "ModifiedByName", "", null, "nvarchar(150)", 0, 0, true)]
        public virtual string ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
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
                // Names are matched case-sensitively: "appcode" falls to the default branch and is
                // handed to the base indexer. Value-type fields come back boxed.
                switch (name)
                {
                    case "AppCode": return _AppCode;
                    case "ID": return _ID;
                    case "PartnersName": return _PartnersName;
                    case "PartnersImageUrl": return _PartnersImageUrl;
                    case "WebSite": return _WebSite;
                    case "SortCode": return _SortCode;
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
            // This setter writes the backing fields directly, so unlike the property setters it
            // raises no OnPropertyChanging or OnPropertyChanged.
            set
            {
                switch (name)
                {
                    // Convert.ToString stores String.Empty, not null, when value is null.
                    case "AppCode": _AppCode = Convert.ToString(value); break;
                    // Convert.ToInt64 turns the string "42" into 42 and null into 0, but throws
                    // InvalidCastException on DBNull.Value and FormatException on non-numeric
                    // text. The Int32, Boolean and DateTime branches below behave the same way.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "PartnersName": _PartnersName = Convert.ToString(value); break;
                    case "PartnersImageUrl": _PartnersImageUrl = Convert.ToString(value); break;
                    case "WebSite": _WebSite = Convert.ToString(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    // A null value becomes DateTime.MinValue; the same applies to ModifiedOn.
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToString(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToString(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 查询
        /// <summary>分页获取指定应用的有效合作伙伴</summary>
        public static List<VwCooperationPartners> GetPagerData(String AppCode, String Order, Int32 PageIndex, Int32 PageSize)
        {
            List<VwCooperationPartners> list = new List<VwCooperationPartners>();
            try
            {
                // The base filter excludes ineffective and deleted rows before the AppCode
                // condition is appended with "and".
                String where = " IsEffective=1 and DeletionStateCode=0 ";
                where += String.Format(" and AppCode='{0}' ", EscapeValue(AppCode));
                // The start row is PageIndex * PageSize, so PageIndex is zero-based: PageIndex 2
                // with PageSize 10 skips 20 rows and returns rows 21–30. Both values multiply as
                // Int32 before the call.
                list = Entity<VwCooperationPartners>.FindAll(where, SafeOrder(Order), "", PageIndex * PageSize, PageSize).ToList();
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so any database error
                // reaches the caller and no partial list is returned.
                throw;
            }
            return list;
        }

        /// <summary>按指定排序获取指定应用的全部有效合作伙伴</summary>
        public static List<VwCooperationPartners> GetTopData(String AppCode, String Order)
        {
            List<VwCooperationPartners> list = new List<VwCooperationPartners>();
            try
            {
                // Unlike GetPagerData, this builds the full statement itself and returns every
                // matching row, with no paging.
                String sql = "select * from dbo.vwCooperationPartners where IsEffective=1 and DeletionStateCode=0 ";
                String order = SafeOrder(Order);
                sql += String.Format(" and AppCode='{0}' ", EscapeValue(AppCode));
                // The order by clause is appended only if the filtered sort text is not blank.
                // "SortCode desc;--" becomes "SortCode desc", while "();" filters to nothing and
                // leaves the result unordered.
                if (!String.IsNullOrWhiteSpace(order)) sql += String.Format(" order by {0} ", order);
                // The single-string FindAll overload runs the statement text as given, so the
                // schema prefix and view name above must match the database.
                list = Entity<VwCooperationPartners>.FindAll(sql);
            }
            catch (Exception)
            {
                throw;
            }
            return list;
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside the surrounding '...' literal: a'b
        /// becomes a''b. A null input stays null, and String.Format then writes nothing between the
        /// quotes.
        /// </summary>
        private static String EscapeValue(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static String SafeOrder(String order)
        {
            // Removes every character except word characters (letters, digits, underscore),
            // whitespace, commas, dots and square brackets. "[SortCode] desc, ID" passes
            // unchanged, while parentheses, quotes, semicolons and hyphens are dropped. A null or
            // empty input is returned as is.
            return String.IsNullOrEmpty(order) ? order : Regex.Replace(order, @"[^\w\s,\.\[\]]", "");
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// These static readonly fields are resolved once, when the _ class is first used. Each
            /// string must match a column name in the entity's metadata table.
            /// </summary>
            public static readonly Field AppCode = FindByName("AppCode");
            public static readonly Field ID = FindByName("ID");
            public static readonly Field PartnersName = FindByName("PartnersName");
            public static readonly Field PartnersImageUrl = FindByName("PartnersImageUrl");
            public static readonly Field WebSite = FindByName("WebSite");
            public static readonly Field SortCode = FindByName("SortCode");
            public static readonly Field IsEffective = FindByName("IsEffective");
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");
            public static readonly Field CreatedOn = FindByName("CreatedOn");
            public static readonly Field CreatedBy = FindByName("CreatedBy");
            public static readonly Field CreatedByName = FindByName("CreatedByName");
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Looks the column up in the table metadata that XCode builds from this entity's
            /// BindTable and BindColumn attributes.
            /// </summary>
            static Field FindByName(String name) { return Entity<VwCooperationPartners>.Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
