/*
 * Builds the one-step paging query of the back office lists: the rows of page pageIndex (from 1) of
 * pageSize rows, numbered with ROW_NUMBER() in the given order over the given FROM source (a table,
 * or a parenthesised sub-query with its alias).
 */
namespace Garvolor.Dalnoria.OSS.Business.OssCommon
{
    public class BuildPagerSqlHelper
    {
        /// <summary>SELECT of the fields (and a PagerRowNumber column) of page pageIndex, pageSize rows long (0: all rows).</summary>
        public static string BuildPagerDateSetSql(int pageSize, int pageIndex, string fields, string from, string orderBy)
        {
            if (string.IsNullOrWhiteSpace(fields)) fields = "*";
            if (string.IsNullOrWhiteSpace(orderBy)) orderBy = "(SELECT 0)";
            if (pageIndex < 1) pageIndex = 1;
            string sql = string.Format("SELECT * FROM (SELECT {0}, ROW_NUMBER() OVER (ORDER BY {1}) AS PagerRowNumber FROM {2}) AS Pager", fields.Trim(), orderBy, from);
            if (pageSize > 0)
                sql += string.Format(" WHERE PagerRowNumber BETWEEN {0} AND {1}", (pageIndex - 1) * pageSize + 1, pageIndex * pageSize);
            return sql + " ORDER BY PagerRowNumber";
        }
    }
}
