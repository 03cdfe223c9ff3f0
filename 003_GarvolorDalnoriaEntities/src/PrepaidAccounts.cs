/*
 * Maps each row of the PrepaidAccounts table on the MASPBiz connection to an entity object, and
 * adds static queries over that table. Every column lives in a private field behind a property
 * whose setter goes through the OnPropertyChanging/OnPropertyChanged pair, while the string
 * indexer reads and writes the same fields by column name without those calls. The nested _ class
 * resolves column metadata once, and the query methods use it to build filters and ordering.
 * Listing, paging and counting skip rows whose DeletionStateCode is set. The sort-code helpers run
 * aggregate SQL to find extremes and neighbours of SortCode, and the check methods detect
 * duplicate values and edits made by someone else since the record was loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Data;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>线下充值账户管理</summary>
    [Serializable]
    [DataObject]
    [Description("线下充值账户管理")]
    [BindIndex("PK_PREPAIDACCOUNTS", true, "ID")]
    [BindTable("PrepaidAccounts", Description = "线下充值账户管理", ConnName = "MASPBiz", DbType = DatabaseType.SqlServer)]
    public class PrepaidAccounts : BaseDalnoriaEntity<PrepaidAccounts>, IPrepaidAccounts
    {
        #region 属性
        /// <summary>
        /// Backing field for the bigint key column. The BindColumn and DataObjectField attributes
        /// mark it as the key, and the database assigns its value.
        /// </summary>
        private Int64 _ID;
        /// <summary>主键ID(自增列)</summary>
        [DisplayName("主键ID自增列")]
        [Description("主键ID(自增列)")]
        [DataObjectField(true, true, false, 19)]
        [BindColumn(1, "ID", "主键ID(自增列)", null, "bigint", 19, 0, false)]
        public virtual Int64 ID
        {
            get { return _ID; }
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true. Every property setter in this class follows the same pattern, so a
            // refusal from the base class leaves the field unchanged.
            set { if (OnPropertyChanging("ID", value)) { _ID = value; OnPropertyChanged("ID"); } }
        }

        private String _AccountBank;
        /// <summary>开户银行</summary>
        [DisplayName("开户银行")]
        [Description("开户银行")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(2, "AccountBank", "开户银行", null, "nvarchar(300)", 0, 0, true)]
        public virtual String AccountBank
        {
            get { return _AccountBank; }
            set { if (OnPropertyChanging("AccountBank", value)) { _AccountBank = value; OnPropertyChanged("AccountBank"); } }
        }

        private String _AccountName;
        /// <summary>账户名称</summary>
        [DisplayName("账户名称")]
        [Description("账户名称")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(3, "AccountName", "账户名称", null, "nvarchar(300)", 0, 0, true)]
        public virtual String AccountName
        {
            get { return _AccountName; }
            set { if (OnPropertyChanging("AccountName", value)) { _AccountName = value; OnPropertyChanged("AccountName"); } }
        }

        private String _Account;
        /// <summary>账号</summary>
        [DisplayName("账号")]
        [Description("账号")]
        [DataObjectField(false, false, false, 300)]
        [BindColumn(4, "Account", "账号", null, "nvarchar(300)", 0, 0, true)]
        public virtual String Account
        {
            get { return _Account; }
            set { if (OnPropertyChanging("Account", value)) { _Account = value; OnPropertyChanged("Account"); } }
        }

        /// <summary>
        /// Ordering column, defaulting to 1 in the database according to its BindColumn. The
        /// listing methods sort on it in descending order, and the sort-code helpers below find its
        /// extremes and neighbours.
        /// </summary>
        private Int32 _SortCode;
        /// <summary>排序号</summary>
        [DisplayName("排序号")]
        [Description("排序号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "SortCode", "排序号", "1", "int", 10, 0, false)]
        public virtual Int32 SortCode
        {
            get { return _SortCode; }
            set { if (OnPropertyChanging("SortCode", value)) { _SortCode = value; OnPropertyChanged("SortCode"); } }
        }

        /// <summary>
        /// Stored as a bit that defaults to 1. GetAccountcAll and CheckValueIsExist only consider
        /// rows where it is true.
        /// </summary>
        private Boolean _IsEffective;
        /// <summary>是否有效(0：无效 1：有效)</summary>
        [DisplayName("是否有效0：无效1：有效")]
        [Description("是否有效(0：无效 1：有效)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "IsEffective", "是否有效(0：无效 1：有效)", "1", "bit", 0, 0, false)]
        public virtual Boolean IsEffective
        {
            get { return _IsEffective; }
            set { if (OnPropertyChanging("IsEffective", value)) { _IsEffective = value; OnPropertyChanged("IsEffective"); } }
        }

        /// <summary>
        /// True marks a row as soft-deleted, and the database default is 0. Search, SearchCount,
        /// the sort-code helpers other than GetMaxSortCode, and both check methods filter on it
        /// being false.
        /// </summary>
        private Boolean _DeletionStateCode;
        /// <summary>是否删除(0：未删除 1：已删除)</summary>
        [DisplayName("是否删除0：未删除1：已删除")]
        [Description("是否删除(0：未删除 1：已删除)")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "DeletionStateCode", "是否删除(0：未删除 1：已删除)", "0", "bit", 0, 0, false)]
        public virtual Boolean DeletionStateCode
        {
            get { return _DeletionStateCode; }
            set { if (OnPropertyChanging("DeletionStateCode", value)) { _DeletionStateCode = value; OnPropertyChanged("DeletionStateCode"); } }
        }

        private DateTime _CreatedOn;
        /// <summary>创建时间</summary>
        [DisplayName("创建时间")]
        [Description("创建时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(8, "CreatedOn", "创建时间", null, "datetime", 3, 0, false)]
        public virtual DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { if (OnPropertyChanging("CreatedOn", value)) { _CreatedOn = value; OnPropertyChanged("CreatedOn"); } }
        }

        private Int64 _CreatedBy;
        /// <summary>创建者ID</summary>
        [DisplayName("创建者ID")]
        [Description("创建者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(9, "CreatedBy", "创建者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 CreatedBy
        {
            get { return _CreatedBy; }
            set { if (OnPropertyChanging("CreatedBy", value)) { _CreatedBy = value; OnPropertyChanged("CreatedBy"); } }
        }

        private String _CreatedByName;
        /// <summary>创建者名称</summary>
        [DisplayName("创建者名称")]
        [Description("创建者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(10, "CreatedByName", "创建者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String CreatedByName
        {
            get { return _CreatedByName; }
            set { if (OnPropertyChanging("CreatedByName", value)) { _CreatedByName = value; OnPropertyChanged("CreatedByName"); } }
        }

        /// <summary>
        /// CheckDataIsModified compares this value, to the second, between a loaded copy and the
        /// stored row to detect edits made in the meantime.
        /// </summary>
        private DateTime _ModifiedOn;
        /// <summary>修改时间</summary>
        [DisplayName("修改时间")]
        [Description("修改时间")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(11, "ModifiedOn", "修改时间", null, "datetime", 3, 0, false)]
        public virtual DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { if (OnPropertyChanging("ModifiedOn", value)) { _ModifiedOn = value; OnPropertyChanged("ModifiedOn"); } }
        }

        private Int64 _ModifiedBy;
        /// <summary>修改者ID</summary>
        [DisplayName("修改者ID")]
        [Description("修改者ID")]
        [DataObjectField(false, false, false, 19)]
        [BindColumn(12, "ModifiedBy", "修改者ID", null, "bigint", 19, 0, false)]
        public virtual Int64 ModifiedBy
        {
            get { return _ModifiedBy; }
            set { if (OnPropertyChanging("ModifiedBy", value)) { _ModifiedBy = value; OnPropertyChanged("ModifiedBy"); } }
        }

        private String _ModifiedByName;
        /// <summary>修改者名称</summary>
        [DisplayName("修改者名称")]
        [Description("修改者名称")]
        [DataObjectField(false, false, false, 150)]
        [BindColumn(13, "ModifiedByName", "修改者名称", null, "nvarchar(150)", 0, 0, true)]
        public virtual String ModifiedByName
        {
            get { return _ModifiedByName; }
            set { if (OnPropertyChanging("ModifiedByName", value)) { _ModifiedByName = value; OnPropertyChanged("ModifiedByName"); } }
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
                // The getter returns the raw field for each known column name. Any other name
                // falls through to the base indexer.
                switch (name)
                {
                    case "ID": return _ID;
                    case "AccountBank": return _AccountBank;
                    case "AccountName": return _AccountName;
                    case "Account": return _Account;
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
            set
            {
                // The setter writes fields directly through Convert, so it raises no change
                // notification. A null value becomes 0, false, DateTime.MinValue or an empty
                // string, depending on the field's type.
                switch (name)
                {
                    // A value that cannot be converted makes Convert throw, for example
                    // FormatException for the text "abc" on an Int64 column. In that case the
                    // field keeps its old value.
                    case "ID": _ID = Convert.ToInt64(value); break;
                    case "AccountBank": _AccountBank = Convert.ToString(value); break;
                    case "AccountName": _AccountName = Convert.ToString(value); break;
                    case "Account": _Account = Convert.ToString(value); break;
                    case "SortCode": _SortCode = Convert.ToInt32(value); break;
                    case "IsEffective": _IsEffective = Convert.ToBoolean(value); break;
                    case "DeletionStateCode": _DeletionStateCode = Convert.ToBoolean(value); break;
                    case "CreatedOn": _CreatedOn = Convert.ToDateTime(value); break;
                    case "CreatedBy": _CreatedBy = Convert.ToInt64(value); break;
                    case "CreatedByName": _CreatedByName = Convert.ToString(value); break;
                    case "ModifiedOn": _ModifiedOn = Convert.ToDateTime(value); break;
                    case "ModifiedBy": _ModifiedBy = Convert.ToInt64(value); break;
                    case "ModifiedByName": _ModifiedByName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得线下充值账户管理字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>主键ID(自增列)</summary>
            public static readonly Field ID = FindByName("ID");

            ///<summary>开户银行</summary>
            public static readonly Field AccountBank = FindByName("AccountBank");

            ///<summary>账户名称</summary>
            public static readonly Field AccountName = FindByName("AccountName");

            ///<summary>账号</summary>
            public static readonly Field Account = FindByName("Account");

            ///<summary>排序号</summary>
            public static readonly Field SortCode = FindByName("SortCode");

            ///<summary>是否有效(0：无效 1：有效)</summary>
            public static readonly Field IsEffective = FindByName("IsEffective");

            ///<summary>是否删除(0：未删除 1：已删除)</summary>
            public static readonly Field DeletionStateCode = FindByName("DeletionStateCode");

            ///<summary>创建时间</summary>
            public static readonly Field CreatedOn = FindByName("CreatedOn");

            ///<summary>创建者ID</summary>
            public static readonly Field CreatedBy = FindByName("CreatedBy");

            ///<summary>创建者名称</summary>
            public static readonly Field CreatedByName = FindByName("CreatedByName");

            ///<summary>修改时间</summary>
            public static readonly Field ModifiedOn = FindByName("ModifiedOn");

            ///<summary>修改者ID</summary>
            public static readonly Field ModifiedBy = FindByName("ModifiedBy");

            ///<summary>修改者名称</summary>
            public static readonly Field ModifiedByName = FindByName("ModifiedByName");

            /// <summary>
            /// Resolves a column by name from the table metadata. The static readonly fields above
            /// are set through it when the nested class is first used, and the query methods
            /// convert them to column names in filter and order strings.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

        #region 对象操作

        /// <summary>根据主键ID查找</summary>
        /// <param name="id">主键ID(自增列)</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static PrepaidAccounts FindByID(Int64 id)
        {
            // Above 5000 rows the lookup goes to the database. Otherwise it searches the in-memory
            // entity cache. For example, with 200 accounts a lookup of ID 7 is answered from the
            // cache, while with 6000 accounts it becomes a query.
            if (Meta.Count > 5000) return Find(_.ID, id);

            return Meta.Cache.Entities.Find(_.ID, id);
        }


        #region 高级查询
        /// <summary> 搜索条件查询</summary>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Starts an empty filter and adds key-based conditions only when a key is given. The
            // method returns the WhereExpression through its conversion to String.
            var whereExpression = new WhereExpression();

            if (!String.IsNullOrEmpty(key))
            {
                SearchWhereByKeys(whereExpression.Builder, key);
            }

            return whereExpression;
        }

        /// <summary>
        /// 获取所有有效账户
        /// </summary>
        /// <returns></returns>
        public static List<PrepaidAccounts> GetAccountcAll()
        {
            // Despite its name, this variable holds the ordering and is passed as FindAll's order
            // argument, so the account with the highest SortCode comes first.
            string whereClause = " SortCode desc";
            List<PrepaidAccounts> otherCharges = new List<PrepaidAccounts>();
            try
            {
                // Only accounts that are both effective and not deleted are returned. The start
                // row and row count are both passed as 0.
                String where = "IsEffective=1 and DeletionStateCode=0";
                otherCharges = PrepaidAccounts.FindAll(where, whereClause, "", 0, 0);
            }
            catch (System.Exception)
            {
                // The bare throw rethrows the exception with its original stack trace, so callers
                // see the database error unchanged.
                throw;
            }
            return otherCharges;
        }



        /// <summary>获取线下充值账户分页数据(高级查询)</summary>
        /// <param name="orderClause">排序数据</param>
        /// <param name="totalPageCount">总页数</param>
        /// <param name="pageIndex">当前页码(从1开始)默认为1</param>
        /// <param name="pageSize">每页容量默认为1</param>
        /// <returns>分页记录集</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<PrepaidAccounts> Search(String orderClause, ref Int32 totalPageCount, Int32 pageIndex = 1, Int32 pageSize = 1)
        {
            EntityList<PrepaidAccounts> prepaidAccountsList = null;

            try
            {
                // With no ordering given, pages are sorted by SortCode from highest to lowest.
                // _.SortCode turns into the column name when it is joined to the text.
                if (String.IsNullOrEmpty(orderClause)) { orderClause = _.SortCode + " DESC"; }

                // The page count comes from the number of non-deleted rows and the page size. It
                // is written to the ref parameter before the page is fetched, so callers get it
                // even when the page is empty.
                totalPageCount = GetPageCount(SearchCount(0, 0), pageSize);

                // pageIndex counts from 1, so the first row skipped equals (pageIndex - 1) *
                // pageSize. For example, page 3 with 10 rows per page skips 20 rows and returns
                // rows 21 to 30 of the non-deleted set.
                prepaidAccountsList = FindAll(SearchWhere(), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
            }
            catch (Exception)
            {
                throw;
            }

            return prepaidAccountsList;
        }

        /// <summary>高级搜索查询获总条数</summary>
        /// <param name="startRowIndex">开始行</param>
        /// <param name="maximumRows">返回行</param>
        public static int SearchCount(Int32 startRowIndex, Int32 maximumRows)
        {
            // Counts with the same non-deleted filter that Search uses for its page query, so the
            // page count and the pages describe the same set of rows.
            return FindCount(SearchWhere(), null, null, 0, 0);
        }
        #endregion

        #region 获取排序号
        /// <summary>
        /// 获取当前有效的最大排序号
        /// </summary>
        /// <returns></returns>
        public static int GetEffectiveMaxSortCode()
        {
            // The result stays 0 when the query finds nothing, so a table without live rows
            // reports 0 as its effective maximum.
            int maxSortCode = 0;

            // Only non-deleted rows count, including those marked ineffective. For example, with
            // live codes 3 and 7 and a deleted row at 9, the result is 7.
            DataSet ds = Meta.Query(" select MAX(SortCode) from PrepaidAccounts where  DeletionStateCode=0 ");

            // An aggregate without GROUP BY returns one row even when nothing matches, and its
            // value is then DBNull. That case is checked before the value is cast.
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                Object obj = ds.Tables[0].Rows[0][0];
                if (!Convert.IsDBNull(obj))
                {
                    maxSortCode = SafeCast.SafeCastInt(obj);
                }
            }

            return maxSortCode;
        }

        /// <summary>
        /// 获取当前系统的最大排序号
        /// </summary>
        /// <returns></returns>
        public static int GetMaxSortCode()
        {
            int maxSortCode = 0;

            // Deleted rows are included here. With live codes 3 and 7 and a deleted 9, this
            // returns 9, while GetEffectiveMaxSortCode returns 7.
            DataSet ds = Meta.Query(" select MAX(SortCode) from PrepaidAccounts ");

            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                Object obj = ds.Tables[0].Rows[0][0];
                if (!Convert.IsDBNull(obj))
                {
                    maxSortCode = SafeCast.SafeCastInt(obj);
                }
            }

            return maxSortCode;
        }

        /// <summary>
        /// 获取当前排序的上一个排序号
        /// </summary>
        /// <param name="sortcode">排序号</param>
        /// <returns>当前排序的上一个排序号</returns>
        public static int GetNexSortCode(int sortcode)
        {
            int maxSortCode = 0;

            // Finds the largest non-deleted code strictly below the given one. With live codes 2,
            // 5 and 8, an input of 8 gives 5. An input of 2 finds nothing, so the result is 0.
            DataSet ds = Meta.Query(" select MAX(SortCode) from PrepaidAccounts where SortCode < " + sortcode + "  and  DeletionStateCode=0 ");

            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                Object obj = ds.Tables[0].Rows[0][0];
                if (!Convert.IsDBNull(obj))
                {
                    maxSortCode = SafeCast.SafeCastInt(obj);
                }
            }

            return maxSortCode;
        }

        /// <summary>
        /// 获取当前排序的下一个排序号
        /// </summary>
        /// <param name="sortcode">排序号</param>
        /// <returns>下一个排序号</returns>
        public static int GetUpSortCode(int sortcode)
        {
            int minSortCode = 0;

            // Finds the smallest non-deleted code strictly above the given one. With live codes 2,
            // 5 and 8, an input of 5 gives 8. An input of 8 finds nothing and yields 0.
            DataSet ds = Meta.Query(" select MIN(SortCode) from PrepaidAccounts where SortCode > " + sortcode + "  and  DeletionStateCode=0 ");

            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                Object obj = ds.Tables[0].Rows[0][0];
                if (!Convert.IsDBNull(obj))
                {
                    minSortCode = SafeCast.SafeCastInt(obj);
                }
            }

            return minSortCode;
        }
        /// <summary>
        /// Returns the smallest SortCode among non-deleted rows, or 0 when none exist. Like the
        /// other helpers it reads the single aggregate cell and treats DBNull as 0.
        /// </summary>
        public static int GetEffectiveMinSortCode()
        {
            int minSortCode = 0;

            DataSet ds = Meta.Query(" select MIN(SortCode) from PrepaidAccounts where  DeletionStateCode=0  ");


            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                Object obj = ds.Tables[0].Rows[0][0];
                if (!Convert.IsDBNull(obj))
                {
                    minSortCode = SafeCast.SafeCastInt(obj);
                }
            }

            return minSortCode;
        }
        #endregion


        /// <summary> 搜索条件查询
        /// </summary>
        /// <returns></returns>
        private static String SearchWhere()
        {
            StringBuilder whereExpression = new StringBuilder();

            // Produces " DeletionStateCode = 0 ", which limits Search and SearchCount to rows that
            // are not soft-deleted.
            whereExpression.AppendFormat(" {0} = {1} ", PrepaidAccounts._.DeletionStateCode, 0);

            return whereExpression.ToString();
        }
        /// <summary>
        ///  检查值是否已存在
        /// </summary>
        /// <param name="iCodeKey">属性名</param>
        /// <param name="iCodeValue">属性值</param>
        /// <param name="iEntityId">当前实体ID(编辑时)，新增时传入为0</param>
        /// <returns></returns>
        public static bool CheckValueIsExist(String iCodeKey, String iCodeValue, Int64 iEntityId)
        {
            EntityList<PrepaidAccounts> PrepaidAccountsList = null;
            // Each name in this array is paired with the value at the same position: the caller's
            // column gets the value passed through SafeSql, IsEffective gets true and
            // DeletionStateCode gets false. Only live, effective rows are found, so deleted or
            // disabled accounts never count as duplicates.
            string[] name = new string[] { iCodeKey, _.IsEffective, _.DeletionStateCode };
            object[] values = new object[] { SafeSql(iCodeValue), true, false };
            PrepaidAccountsList = PrepaidAccounts.FindAll(name, values);
            if (PrepaidAccountsList != null && PrepaidAccountsList.Count > 0)
            {
                // When editing, the value is taken if more than one row holds it, or if the single
                // row that holds it is another record. For example, editing ID 12 with one match
                // of ID 12 gives false, while one match of ID 15 gives true.
                if (iEntityId > 0)
                {
                    if (PrepaidAccountsList.Count > 1)
                    {
                        return true;
                    }
                    else if (iEntityId != PrepaidAccountsList[0].ID)
                    {
                        return true;
                    }
                }
                else
                {
                    // When adding (ID 0 or less), any matching live row means the value is already
                    // taken.
                    if (PrepaidAccountsList.Count > 0)
                    {
                        return true;//执行添加的时候
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 查询数据是否已修改
        /// </summary>
        /// <param name="iCheckData"></param>
        /// <returns></returns>
        public static int CheckDataIsModified(PrepaidAccounts iCheckData)
        {
            // Loads the stored, non-deleted row with the same ID as the copy being checked.
            // iCheckData must not be null, because its ID is read straight away.
            string[] name = new string[] { _.ID, _.DeletionStateCode };
            PrepaidAccounts PrepaidAccounts = PrepaidAccounts.Find(name, new object[] { iCheckData.ID, false });

            if (PrepaidAccounts != null)
            {
                // Both timestamps are formatted down to whole seconds before comparing, so
                // differences below one second do not count. The method returns 1 when the stored
                // row was saved after the copy was loaded.
                if (!(PrepaidAccounts.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss").Equals(iCheckData.ModifiedOn.ToString("yyyy-MM-dd HH:mm:ss"))))
                {
                    return 1;
                }
            }
            else
            {
                // The method returns 2 when the row no longer exists or has been soft-deleted, and
                // 0 when the stored row matches the copy's timestamp.
                return 2;
            }
            return 0;
        }

        #endregion
    }
}
