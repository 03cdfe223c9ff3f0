/*
 * Maps the read-only notice view vwNotice in the MASPBiz SQL Server connection to an XCode entity
 * and adds query helpers over it. Each column is a property whose setter stores the value only
 * when the base class's OnPropertyChanging allows it, and the name-based indexer reads and writes
 * the same backing fields. The nested _ class exposes the column Field objects used in query
 * calls. The paging, top-N and count helpers all filter on effective, non-deleted rows of one
 * AppCode and NoticeType, escape AppCode for a quoted literal, and pass any sort text through
 * CheckOrder before it reaches SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Data;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace Garvolor.Dalnoria.Entities{
    ///<summary>视图</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("IX_vwNotice_NoticeType", false, "NoticeType")]
    [BindRelation("NoticeType", false, "Notice", "NoticeType")]
    [BindTable("vwNotice", Description = "", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer, IsView = true)]
    public class VwNotice : BaseDalnoriaEntity<VwNotice>, IVwNotice
    {
        #region 属性

        /// <summary>
        /// The DataObjectField arguments read as key, identity, nullable and length. Every column
        /// here is nullable and non-identity, and only NoticeType is flagged as the key. BindColumn
        /// gives the column order, the name, the raw SQL type, precision, scale and whether the
        /// type is Unicode.
        /// </summary>
        private String _AppCode;
        ///<summary>AppCode</summary>
        [DisplayName("AppCode")]
        [Description("")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(1, "AppCode", "", null, "nvarchar(100)", 0, 0, true)]
        public virtual String AppCode
        {
            get { return _AppCode; }
            // The change is applied only when OnPropertyChanging returns true, and
            // OnPropertyChanged fires after the field is updated. Each property below repeats this
            // pattern.
            set { if (OnPropertyChanging("AppCode", value)) { _AppCode = value; OnPropertyChanged("AppCode"); } }
        }

        /// <summary>
        /// ID is mapped here as an ordinary bigint column, not as the key; the key flag sits on
        /// NoticeType instead.
        /// </summary>
        private Int64 _ID;
        ///<summary>ID</summary>
        [DisplayName("ID")]
        [Description("")]
        [DataObjectField(false, false, true, 19)]
        [BindColumn(2, "ID", "", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        /// <summary>
        /// NoticeType is the column flagged as key. The class attributes index it with the
        /// non-unique IX_vwNotice_NoticeType and relate it to Notice.NoticeType, and every query
        /// helper below filters on it.
        /// </summary>
        private Int32 _NoticeType;
        ///<summary>NoticeType</summary>
        [DisplayName("NoticeType")]
        [Description("")]
        [DataObjectField(true, false, true, 10)]
        [BindColumn(3, "NoticeType", "", null, "int", 10, 0, false)]
        public virtual Int32 NoticeType
        {
            get { return _NoticeType; }
            set { if (OnPropertyChanging("NoticeType", value)) { _NoticeType = value; OnPropertyChanged("NoticeType"); } }
        }

        /// <summary>
        /// Subject and Summary are capped at 200 and 1000 characters by their nvarchar types.
        /// </summary>
        private String _Subject;
        ///<summary>Subject</summary>
        [DisplayName("Subject")]
        [Description("")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(4, "Subject", "", null, "nvarchar(200)", 0, 0, true)]
        public virtual String Subject
        {
            get { return _Subject; }
            set { if (OnPropertyChanging("Subject", value)) { _Subject = value; OnPropertyChanged("Subject"); } }
        }

        private String _Summary;
        ///<summary>Summary</summary>
        [DisplayName("Summary")]
        [Description("")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(5, "Summary", "", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String Summary
        {
            get { return _Summary; }
            set { if (OnPropertyChanging("Summary", value)) { _Summary = value; OnPropertyChanged("Summary"); } }
        }

        /// <summary>
        /// A length of -1 matches nvarchar(MAX), the only unbounded column in the view.
        /// </summary>
        private String _Content;
        ///<summary>Content</summary>
        [DisplayName("Content")]
        [Description("")]
        [DataObjectField(false, false, true, -1)]
        [BindColumn(6, "Content", "", null, "nvarchar(MAX)", 0, 0, true)]
        public virtual String Content
        {
            get { return _Content; }
            set { if (OnPropertyChanging("Content", value)) { _Content = value; OnPropertyChanged("Content"); } }
        }

        private DateTime _PublishTime;
        ///<summary>PublishTime</summary>
        [DisplayName("PublishTime")]
        [Description("")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(7, "PublishTime", "", null, "datetime", 3, 0, false)]
        public virtual DateTime PublishTime
        {
            get { return _PublishTime; }
            set { if (OnPropertyChanging("PublishTime", value)) { _PublishTime = value; OnPropertyChanged("PublishTime"); } }
        }

        private Int32 _ClickNum;
        ///<summary>ClickNum</summary>
        [DisplayName("ClickNum")]
        [Description("")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(8, "ClickNum", "", null, "int", 10, 0, false)]
        public virtual Int32 ClickNum
        {
            get { return _ClickNum; }
            set { if (OnPropertyChanging("ClickNum", value)) { _ClickNum = value; OnPropertyChanged("ClickNum"); } }
        }

        private Boolean _IsTop;
        ///<summary>IsTop</summary>
        [DisplayName("IsTop")]
        [Description("")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(9, "IsTop", "", null, "bit", 0, 0, false)]
        public virtual Boolean IsTop
        {
            get { return _IsTop; }
            set { if (OnPropertyChanging("IsTop", value)) { _IsTop = value; OnPropertyChanged("IsTop"); } }
        }

        /// <summary>
        /// IsEffective and DeletionStateCode are the two flags that every query helper in this
        /// class fixes, to 1 and 0 respectively.
        /// </summary>
        private Boolean _IsEffective;
        ///<summary>IsEffective</summary>
        [DisplayName("IsEffective")]
        [Description("")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(10, "IsEffective", "", null, "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        private Boolean _DeletionStateCode;
        ///<summary>DeletionStateCode</summary>
        [DisplayName("DeletionStateCode")]
        [Description("")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(11, "DeletionStateCode", "", null, "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        private DateTime _CreatedOn;
        ///<summary>CreatedOn</summary>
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
        /// CreatedBy and ModifiedBy are varchar rather than nvarchar, so BindColumn marks them as
        /// non-Unicode, while the matching name columns are Unicode.
        /// </summary>
        private String _CreatedBy;
        ///<summary>CreatedBy</summary>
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
        ///<summary>CreatedByName</summary>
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
        ///<summary>ModifiedOn</summary>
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
        ///<summary>ModifiedBy</summary>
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
        ///<summary>ModifiedByName</summary>
        [DisplayName("ModifiedByName")]
        [Description("")]
        [DataObjectField(false, false, true, 150)]
        [BindColumn(17, "ModifiedByName", "", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
        }

        private String _ImgUrl;
        ///<summary>ImgUrl</summary>
        [DisplayName("ImgUrl")]
        [Description("")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(18, "ImgUrl", "", null, "nvarchar(300)", 0, 0, true)]
        public virtual String ImgUrl
        {
            get { return _ImgUrl; }
            set { if (OnPropertyChanging("ImgUrl", value)) { _ImgUrl = value; OnPropertyChanged("ImgUrl"); } }
        }
        #endregion

        #region 获取/设置 字段值

        /// <summary>
        /// 按照名称来获取和设置该对象的值。
        /// 在实体类中，为了性能考虑，属性的获取和设置采用了硬编码的方式，但是这样的话就不能动态的处理对象了；
        /// 所以Entiy基类提供了本方法来获取和设置属性值。
        /// </summary>
        /// <param name="name">属性名。必须是属性的名字，带有大小写，只能是字符串常量，而不能是其它可能导致变化的字符串变量。</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // The getter reads the backing fields directly, so it returns stored values without
            // going through the property getters. The switch on strings is case-sensitive, so a
            // name that differs in case, such as "appcode", falls through to the base indexer.
            get
            {
                switch (name)
                {
                    case "AppCode": return _AppCode;
                    case "ID": return _ID;
                    case "NoticeType": return _NoticeType;
                    case "Subject": return _Subject;
                    case "Summary": return _Summary;
                    case "Content": return _Content;
                    case "PublishTime": return _PublishTime;
                    case "ClickNum": return _ClickNum;
                    case "IsTop": return _IsTop;
                    case "IsEffective": return _IsEffective;
                    case "DeletionStateCode": return _DeletionStateCode;
                    case "CreatedOn": return _CreatedOn;
                    case "CreatedBy": return _CreatedBy;
                    case "CreatedByName": return _CreatedByName;
                    case "ModifiedOn": return _ModifiedOn;
                    case "ModifiedBy": return _ModifiedBy;
                    case "ModifiedByName": return _ModifiedByName;
                    case "ImgUrl": return _ImgUrl;
                    default: return base[name];
                }
            }
            set
            {
                // The setter converts with Convert and writes the backing field directly, so no
                // OnPropertyChanging or OnPropertyChanged call happens for these names. A null
                // value becomes 0, false or DateTime.MinValue for the value-type columns, and text
                // that does not parse, such as "abc" for ClickNum, throws a FormatException.
                switch (name)
                {
                    case "AppCode": _AppCode = Convert.ToString(value); break;
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "NoticeType": _NoticeType = Convert.ToInt32(value); break;
                    case "Subject": _Subject = Convert.ToString(value); break;
                    case "Summary": _Summary = Convert.ToString(value); break;
                    case "Content": _Content = Convert.ToString(value); break;
                    case "PublishTime": _PublishTime = Convert.ToDateTime(value); break;
                    case "ClickNum": _ClickNum = Convert.ToInt32(value); break;
                    case "IsTop": _IsTop = Convert.ToBoolean(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToString(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToString(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    case "ImgUrl": _ImgUrl = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field below is resolved once by name from Meta.Table when this nested class
            /// initialises. These are the column references that query calls such as
            /// FindAllByNoticeType pass in.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            ///<summary>AppCode</summary>
            public readonly static Field AppCode = FindByName("AppCode");

            ///<summary>ID</summary>
            public readonly static Field ID = FindByName("ID");

            ///<summary>NoticeType</summary>
            public readonly static Field NoticeType = FindByName("NoticeType");

            ///<summary>Subject</summary>
            public readonly static Field Subject = FindByName("Subject");

            ///<summary>Summary</summary>
            public readonly static Field Summary = FindByName("Summary");

            ///<summary>Content</summary>
            public readonly static Field Content = FindByName("Content");

            ///<summary>PublishTime</summary>
            public readonly static Field PublishTime = FindByName("PublishTime");

            ///<summary>ClickNum</summary>
            public readonly static Field ClickNum = FindByName("ClickNum");

            ///<summary>IsTop</summary>
            public readonly static Field IsTop = FindByName("IsTop");

            ///<summary>IsEffective</summary>
            public readonly static Field IsEffective = FindByName("IsEffective");

            ///<summary>DeletionStateCode</summary>
            public readonly static Field DeletionStateCode = FindByName("DeletionStateCode");

            ///<summary>CreatedOn</summary>
            public readonly static Field CreatedOn = FindByName("CreatedOn");

            ///<summary>CreatedBy</summary>
            public readonly static Field CreatedBy = FindByName("CreatedBy");

            ///<summary>CreatedByName</summary>
            public readonly static Field CreatedByName = FindByName("CreatedByName");

            ///<summary>ModifiedOn</summary>
            public readonly static Field ModifiedOn = FindByName("ModifiedOn");

            ///<summary>ModifiedBy</summary>
            public readonly static Field ModifiedBy = FindByName("ModifiedBy");

            ///<summary>ModifiedByName</summary>
            public readonly static Field ModifiedByName = FindByName("ModifiedByName");

            ///<summary>ImgUrl</summary>
            public readonly static Field ImgUrl = FindByName("ImgUrl");
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据主键查询数据列表
        /// </summary>
        /// <param name="noticetype"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<VwNotice> FindAllByNoticeType(Int32 noticetype)
        {
            // Above 5000 rows the filter runs as a database query. At or below that count, the
            // entity cache's loaded list is filtered in memory instead.
            if (Meta.Count > 5000) return FindAll(_.NoticeType, noticetype);

            return Meta.Cache.Entities.FindAll(_.NoticeType, noticetype);
        }
        #endregion

        #region 高级查询
        // 以下为自定义高级查询的例子

        /// <summary>
        /// 关键字高级搜索查询条件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // A null or empty key leaves the builder without conditions, and the WhereExpression
            // is converted to a string on return.
            var builder = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(builder.Builder, key);
            return builder;
        }
        #endregion
        #region 返回数据
        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static String SafeSqlValue(String value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example, O'Neil becomes O''Neil. A null stays null, and string.Format then renders
            // it as nothing, which gives AppCode=''.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 校验排序表达式，仅允许本视图的字段名及asc/desc
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        private static String CheckOrder(String order)
        {
            // A null or empty order passes through unchanged, so callers can leave out sorting.
            if (String.IsNullOrEmpty(order)) return order;
            // Each comma-separated item must be one column name of this view, optionally in square
            // brackets, followed by at most one asc or desc in any case. "[PublishTime] desc, ID"
            // passes. "PublishTime desc;" fails because its second token is "desc;", and a
            // trailing comma fails because the empty item splits into zero tokens.
            foreach (var item in order.Split(','))
            {
                var parts = item.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 1 || parts.Length > 2 || Meta.Table.FindByName(parts[0].Trim('[', ']')) == null
                    || (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase)))
                    throw new ArgumentException("Invalid order expression.", "Order");
            }
            // The original text is returned with its brackets and spacing; this method only
            // validates.
            return order;
        }
        /// <summary>
        /// 新闻公告分页查询(使用数据集查询分页仅限于SQlServer2005和SQLServer2008、方言分页查询)
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static List<Garvolor.Dalnoria.Entities.VwNotice> GetPagerData(String AppCode, Int32 NoticeType, String Order, Int32 PageIndex, Int32 PageSize)
        {
            List<Garvolor.Dalnoria.Entities.VwNotice> list = new List<Garvolor.Dalnoria.Entities.VwNotice>();
            try
            {
                // The filter text is built by formatting: AppCode is escaped by SafeSqlValue and
                // NoticeType is inserted as an integer, so neither can close the literal or add
                // clauses.
                string strWhere = " IsEffective=1 and DeletionStateCode=0 ";
                strWhere += string.Format(" and AppCode='{0}' and NoticeType={1}", SafeSqlValue(AppCode), NoticeType);
                // The start row is PageIndex * PageSize, so PageIndex counts from 0. For example,
                // PageIndex 2 with PageSize 10 asks for ten rows starting at offset 20.
                list = VwNotice.FindAll(strWhere, CheckOrder(Order), "", PageIndex * PageSize, PageSize).ToList<Garvolor.Dalnoria.Entities.VwNotice>();
            }
            catch (Exception)
            {
                throw;
            }
            return list;
        }
        /// <summary>
        /// 新闻公告分页查询(根据SQL的ROW_NUMBER()分页，单步查询)
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static List<Garvolor.Dalnoria.Entities.VwNotice> GetPager(String AppCode, Int32 NoticeType, String Order, Int32 PageIndex, Int32 PageSize)
        {
            List<Garvolor.Dalnoria.Entities.VwNotice> list = new List<Garvolor.Dalnoria.Entities.VwNotice>();

            string strSQL = string.Empty;
            string strField = string.Empty,strSelect = string.Empty;
            StringBuilder strbWhere = new StringBuilder();
            // The filtered query is wrapped as a derived table aliased a. BuildPagerDateSetSql
            // receives it in place of a plain where clause, together with the validated order and
            // the page arguments.
            strbWhere.Append("(");
            strbWhere.Append("select * from VwNotice where IsEffective=1 and DeletionStateCode=0 ");
            strbWhere.Append(string.Format(" and AppCode='{0}' and NoticeType={1} ", SafeSqlValue(AppCode), NoticeType));
            strbWhere.Append(" ) a ");
            // The order is validated before the helper builds the paging SQL, and FindAll then
            // runs the whole result as raw SQL.
            string strOrder = CheckOrder(Order);
            strField = " *";
            strSQL = Garvolor.Dalnoria.OSS.Business.OssCommon.BuildPagerSqlHelper.BuildPagerDateSetSql(PageSize, PageIndex, strField, strbWhere.ToString(), strOrder);
            list = VwNotice.FindAll(strSQL);
            return list;
        }
        /// <summary>
        /// 新闻公告TOP N
        /// </summary>
        /// <param name="Top"></param>
        /// <returns></returns>
        public static List<Garvolor.Dalnoria.Entities.VwNotice> GetTopData(String AppCode, Int32 NoticeType, String Order, Int32 Top)
        {
            List<Garvolor.Dalnoria.Entities.VwNotice> list = new List<Garvolor.Dalnoria.Entities.VwNotice>();
            // Top is an integer, so formatting it into the SQL needs no escaping. The order by
            // clause is added only when Order is non-empty; otherwise the database decides the row
            // order.
            string strSQL = String.Format("select top {0} * from VwNotice where IsEffective=1 and DeletionStateCode=0 ", Top);
            strSQL += string.Format(" and AppCode='{0}' and NoticeType={1}{2}", SafeSqlValue(AppCode), NoticeType, String.IsNullOrEmpty(Order) ? "" : " order by " + CheckOrder(Order));
            list = VwNotice.FindAll(strSQL);
            return list;
        }
        /// <summary>
        /// 获取满足某个条件的结果中Top N数据集
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public static int GetTotal(String AppCode, Int32 NoticeType, Int32 PageIndex, Int32 PageSize)
        {
            int iCount = 0;
            // This uses the same effective, non-deleted, AppCode and NoticeType filter as
            // GetPagerData.
            string strWhere = " IsEffective=1 and DeletionStateCode=0 ";
            strWhere += string.Format(" and AppCode='{0}' and NoticeType={1}", SafeSqlValue(AppCode), NoticeType);
            // The paging arguments are derived from the page. For example, PageIndex 2 with
            // PageSize 10 passes 21 as the start row and 20 as the row limit.
            iCount = VwNotice.FindCount(strWhere, "", "", PageIndex * PageSize + 1, PageSize * PageIndex);

            return iCount;
        }
        /// <summary>
        /// 获取满足某个条件的结果数
        /// </summary>
        /// <returns></returns>
        public static int GetTotal(String AppCode, Int32 NoticeType)
        {
            int iCount = 0;
            try
            {
                string strWhere = " IsEffective=1 and DeletionStateCode=0 ";
                strWhere += string.Format(" and AppCode='{0}' and NoticeType={1}", SafeSqlValue(AppCode), NoticeType);
                // Passes 0 for both paging arguments and uses the same filter as the paging
                // helpers, so the count covers the same rows those helpers page through.
                iCount = VwNotice.FindCount(strWhere, "", "", 0, 0);
            }
            catch (Exception)
            {
                throw;
            }
            return iCount;
        }
        #endregion

    }
}
