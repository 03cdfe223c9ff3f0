/*
 * Shared base for XCode entity classes that adds static helpers for escaping text pasted into SQL,
 * converting date values and counting pages.
 */
using System;
using XCode;

namespace Garvolor.Dalnoria.Entities
{
    public class BaseDalnoriaEntity<TEntity> : XCode.Entity<TEntity> where TEntity : BaseDalnoriaEntity<TEntity>, new()
    {

        #region 验证
        protected static string SafeSql(string iSql)
        {
            if (string.IsNullOrEmpty(iSql))
                return "";
            else
                return iSql.Replace("'", "''").Replace("%", "\\%").Trim();
        }
        #endregion

        protected static string FormatDateTime(object iDateTime)
        {
            return Convert.ToDateTime(iDateTime).ToString("yyyy-MM-dd");
        }
        protected static DateTime FormatObjToDateTime(object iDateTime)
        {
            return Convert.ToDateTime(iDateTime);
        }
        /// <summary>
        /// 获取总页数
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static int GetPageCount(int totalCount, int pageSize)
        {
            // Rounds up when there is a remainder, so 25 rows at 10 per page gives 3 and 20 gives
            // 2; a pageSize of 0 throws DivideByZeroException.
            return totalCount % pageSize == 0 ? totalCount / pageSize : totalCount / pageSize + 1;
        }

       
    }
}
