/*
 * Adds lookups and a filtered, paged search to the ClickLog entity. FindByID and
 * FindAllByADPlatformProviderID query the database when Meta.Count is above 5000, and search the
 * entity cache otherwise. Search cleans the sort text with CheckOrderClause, asks SearchCount for
 * the matching row total to fill totalPageCount, and then fetches one page. Both calls build their
 * condition with SearchWhere from the same arguments, so the count and the page describe the same
 * rows.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Xml.Schema;
using System.Text;
using Garvolor.Framework.Common;

namespace Garvolor.Dalnoria.Entities
{
    /// <summary>点击日志</summary>
    public partial class ClickLog : IClickLog
    {
        #region 对象操作
        /// <summary>
        ///反向导航对象
        /// </summary>
        [NonSerialized]
        private ADPlatformProvider _ADPlatformProvider;
        /// <summary>
        /// Lazily loads the provider row named by ADPlatformProviderID, at most once per object.
        /// The Dirtys entry "ADPlatformProvider" records that a load was tried, so a provider that
        /// is not found (a null result) is not queried again on every read.
        /// </summary>
        [XmlIgnore]
        public ADPlatformProvider ADPlatformProvider
        {
            get
            {
                if (_ADPlatformProvider == null && ADPlatformProviderID > 0 && !Dirtys.ContainsKey("ADPlatformProvider")) { _ADPlatformProvider = ADPlatformProvider.FindByID(ADPlatformProviderID); Dirtys["ADPlatformProvider"] = true; }
                return _ADPlatformProvider;
            }
            // Assigning here changes neither ADPlatformProviderID nor the Dirtys marker. If no
            // load has been tried yet, assigning null leaves the getter free to load from the ID
            // later.
            set { _ADPlatformProvider = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>根据ID查找</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static ClickLog FindByID(Int64 id)
        {
            // Above 5000 rows Find sends a query to the database; at or below it the cached list
            // is searched, so a table of 4000 rows is served from the cache.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }
        #endregion

        #region 辅助函数
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<ClickLog> FindAllByADPlatformProviderID(Int64 adplatformproviderid)
        {
            // Uses the same threshold as FindByID: more than 5000 rows means a database query,
            // otherwise a filter over the cached entities.
            if (Meta.Count > 5000) return FindAll(_.ADPlatformProviderID, adplatformproviderid);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.ADPlatformProviderID, adplatformproviderid);
        }
        #endregion

        #region 业务
        /// <summary>
        /// An empty argument or "-1" turns a filter off. pageIndex is 1-based: the row offset is
        /// (pageIndex - 1) * pageSize, so pageIndex 3 with pageSize 20 skips 40 rows and returns up
        /// to 20.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public static EntityList<ClickLog> Search(string SDKSystemType, string MobileNetWorkType, string SDKDisplayType, string ShowType, string BillingType, string selectOperation, string txtSearchWhere, string txtOperationTimeStart, string txtOperationTimeEnd, string orderClause, ref int totalPageCount, int pageIndex=1, int pageSize=1)
        {
            EntityList<ClickLog> list = new EntityList<ClickLog>();
            try
            {
                // Sort text that fails CheckOrderClause comes back null and is replaced by newest
                // first on RecordTime.
                orderClause = CheckOrderClause(orderClause);
                if (string.IsNullOrEmpty(orderClause))
                    orderClause = _.RecordTime + " DESC";
                // SearchCount counts every matching row with no start or limit, and GetPageCount
                // turns that total and pageSize into totalPageCount.
                totalPageCount = GetPageCount(SearchCount(SDKSystemType,MobileNetWorkType,SDKDisplayType,ShowType,BillingType,selectOperation,txtSearchWhere,txtOperationTimeStart, txtOperationTimeEnd, null, 0, 0), pageSize);
                list = FindAll(SearchWhere(SDKSystemType, MobileNetWorkType, SDKDisplayType, ShowType, BillingType, selectOperation, txtSearchWhere, txtOperationTimeStart,txtOperationTimeEnd), orderClause, null, (pageIndex - 1) * pageSize, pageSize);
                // Callers get an empty list rather than null when nothing matches.
                if (list == null)
                    list = new EntityList<ClickLog>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }
        public static Int32 SearchCount(string SDKSystemType,string MobileNetWorkType,string SDKDisplayType,string ShowType,string BillingType,string selectOperation, string txtSearchWhere, string txtOperationTimeStart, string txtOperationTimeEnd, string orderClause, int startRowIndex,int maximumRows)
        {
            // Counts with the condition from SearchWhere and no order or row limit, so the total
            // agrees with what Search pages through.
            return FindCount(SearchWhere(SDKSystemType, MobileNetWorkType, SDKDisplayType, ShowType, BillingType, selectOperation, txtSearchWhere, txtOperationTimeStart,txtOperationTimeEnd), null, null, 0, 0);
        }

        /// <summary>
        /// Builds a raw SQL condition string. For example, SDKSystemType "2", ShowType "-1" and
        /// BillingType "5", with no dates or text search, give " 1=1 AND OperaSystemID=2 AND
        /// BillTypeID=5", with each column rendered as its _ field.
        /// </summary>
        private static string SearchWhere(string SDKSystemType, string MobileNetWorkType, string SDKDisplayType, string ShowType, string BillingType, string selectOperation, string txtSearchWhere, string txtOperationTimeStart, string txtOperationTimeEnd)
        {
            StringBuilder str = new StringBuilder();
            // The always-true term lets every later clause begin with AND, and an empty filter set
            // then matches all rows.
            str.Append(" 1=1");
            if (!string.IsNullOrEmpty(txtOperationTimeStart) && !string.IsNullOrEmpty(txtOperationTimeEnd))
            {
                // When both ends are given, the end is moved one day later so that rows stamped
                // during the end day itself fall inside the BETWEEN range.
                str.AppendFormat(" AND ({0} BETWEEN '{1}' AND '{2}')", _.RecordTime, FormatDateTime(txtOperationTimeStart), FormatDateTime(SafeCast.SafeCastDateTime(txtOperationTimeEnd).AddDays(1)));
            }
            else if (!string.IsNullOrEmpty(txtOperationTimeStart))
            {
                str.AppendFormat(" AND {0}>='{1}'", _.RecordTime, FormatDateTime(txtOperationTimeStart));
            }
            else if (!string.IsNullOrEmpty(txtOperationTimeEnd))
            {
                // When only an end is given, it gets the same one-day shift, used as an inclusive
                // upper bound.
                str.AppendFormat(" AND {0}<='{1}'", _.RecordTime, FormatDateTime(SafeCast.SafeCastDateTime(txtOperationTimeEnd).AddDays(1)));
            }
            if (!string.IsNullOrEmpty(SDKSystemType))
            {
                if (!SDKSystemType.Equals("-1"))
                {
                    str.AppendFormat(" AND {0}={1}", _.OperaSystemID, SafeNumber(SDKSystemType));
                }
            }
            if (!string.IsNullOrEmpty(SDKDisplayType))
            {
                if (!SDKDisplayType.Equals("-1"))
                {
                    str.AppendFormat(" AND {0}={1}", _.ADTypeID, SafeNumber(SDKDisplayType));
                }
            }
            if (!string.IsNullOrEmpty(ShowType))
            {
                if (!ShowType.Equals("-1"))
                {
                    str.AppendFormat(" AND {0}={1}", _.ShowTypeID, SafeNumber(ShowType));
                }
            }
            if (!string.IsNullOrEmpty(BillingType))
            {
                if (!BillingType.Equals("-1"))
                {
                    str.AppendFormat(" AND {0}={1}", _.BillTypeID, SafeNumber(BillingType));
                }
            }
             if (!string.IsNullOrEmpty(MobileNetWorkType))
            {
                if (!MobileNetWorkType.Equals("-1"))
                {
                    // MobileNetWorkType is compared with the IsPid column.
                    str.AppendFormat(" AND {0}={1}", _.IsPid, SafeNumber(MobileNetWorkType));
                }
            }
            if (!string.IsNullOrEmpty(selectOperation))
            {
                if (!selectOperation.Equals("-1"))
                {
                    // txtSearchWhere is used only when selectOperation names one of these cases;
                    // any other value adds no clause.
                    switch (selectOperation)
                    {
                        case "OnlyKey":
                            // Exact text match; SafeSql processes the text before it is placed
                            // between quotes.
                            str.AppendFormat(" AND {0} = '{1}'", _.OnlyKey, SafeSql(txtSearchWhere));
                            break;
                        case "ADPlatformProviderName":
                            // Substring match: the text is wrapped in % on both sides.
                            str.AppendFormat(" AND {0} LIKE '%{1}%'", _.ADPlatformProviderName, SafeSql(txtSearchWhere));
                            break;
                        case "Adid":
                           // Numeric match through SafeNumber, so text like "12a" becomes NULL and
                           // returns no rows.
                           str.AppendFormat(" AND {0} = {1}",_.Adid, SafeNumber(txtSearchWhere));
                            break;
                        case "ADName":
                            str.AppendFormat(" AND {0} LIKE '%{1}%'",_.ADName, SafeSql(txtSearchWhere));
                            break;
                        case "ApplicationID":
                            str.AppendFormat(" AND {0} = {1}",_.ApplicationID, SafeNumber(txtSearchWhere));
                            break;
                        case "MobilePhoneBrandName":
                            str.AppendFormat(" AND {0} LIKE '%{1}%'",_.MobilePhoneBrandName, SafeSql(txtSearchWhere));
                            break;
                        case "MobileModel":
                            str.AppendFormat(" AND {0} LIKE '%{1}%'",_.MobileModel, SafeSql(txtSearchWhere));
                            break;
                        case "IPAddress":
                            str.AppendFormat(" AND {0} = '{1}'",_.IPAddress, SafeSql(txtSearchWhere));
                            break;
                        case "SDKVersionNumber":
                            str.AppendFormat(" AND {0} = '{1}'",_.SDKVersionNumber, SafeSql(txtSearchWhere));
                            break;
                    }
                }
            }

            return str.ToString();
        }

        /// <summary>排序子句只允许本表字段加可选的ASC/DESC，否则返回null</summary>
        private static string CheckOrderClause(string orderClause)
        {
            // Null or empty is returned unchanged, and Search then substitutes the default sort.
            if (string.IsNullOrEmpty(orderClause)) return orderClause;
            foreach (string part in orderClause.Split(','))
            {
                // Each comma-separated part must be a column name with an optional direction,
                // split on spaces and tabs. "RecordTime desc, ID" passes. "ID DESC LIMIT" has
                // three tokens and "ID," leaves an empty part, so both return null.
                string[] items = part.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (items.Length == 0 || items.Length > 2) return null;
                // Backticks, square brackets and double quotes around the name are ignored only
                // for the check; the text that is returned keeps them.
                string name = items[0].Trim('`', '[', ']', '"');
                if (name.Length == 0 || Meta.Table.FindByName(name) == null) return null;
                if (items.Length == 2 && !items[1].Equals("ASC", StringComparison.OrdinalIgnoreCase) && !items[1].Equals("DESC", StringComparison.OrdinalIgnoreCase)) return null;
            }
            return orderClause;
        }

        /// <summary>数字条件值，非数字时不匹配任何记录</summary>
        private static string SafeNumber(string value)
        {
            long number;
            // Parses as long and prints it again, so "007" becomes 7. Anything else, including
            // empty or overflowing text, becomes NULL; a comparison with NULL is never true in
            // SQL, so that filter matches no rows.
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }
        #endregion

    }
}
