/*
 * Adds queries to the DisplayCase entity: a primary-key lookup that picks between the entity cache
 * and the database by row count, the highest SortCode, and a paged name search. Each builds its
 * conditions from the column fields in the nested _ class, and the list queries keep only rows
 * whose DeletionStateCode is 0.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using XCode;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace Garvolor.Dalnoria.Entities
{
    public partial class DisplayCase : BaseDalnoriaEntity<DisplayCase>
    {

        /// <summary> 按照Id查找一条数据 </summary>
        /// <param name="id">主键</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static DisplayCase FindByID(long id)
        {
            // Above 5000 rows the lookup goes to the database; at 5000 or fewer it searches the
            // in-memory cached list instead.
            if (Meta.Count > 5000) return Find(_.ID, id);

            // 单对象缓存
            return Meta.Cache.Entities.Find(_.ID, id);
        }

        /// <summary>
        /// 查找当前最大的排序号
        /// </summary>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static int FindMaxSortCode()
        {
            int re;
            try
            {
                // Sorts undeleted rows by SortCode descending and takes one row from offset 0, so
                // element 0 holds the maximum; with no undeleted row the indexing throws and the
                // catch returns 0.
                re = FindAll(_.DeletionStateCode + "=0", _.SortCode + " desc ", null, 0, 1)[0].SortCode;
            }
            catch (Exception e)
            {
                re = 0;
            }
            return re;
        }

        /// <summary>
        /// 按关键词查询
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string SearchWhere(string key)
        {
            var sb = new WhereExpression();
            // A null or empty key leaves the expression empty.
            if (!string.IsNullOrEmpty(key))
                SearchWhereByKeys(sb.Builder, key);
            return sb;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="searchWhere"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalPageCount">总页码</param>
        /// <returns></returns>
        public static EntityList<DisplayCase> SearchDisplayCaseByWhere(ref int totalPageCount, string searchWhere, string orderWhere = null, int pageIndex = 1,  int pageSize = 1)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(" {0}={1} ", _.DeletionStateCode, 0);

            //判断查询条件
            if (!String.IsNullOrEmpty(searchWhere))
            {
                sb.AppendFormat(" and {0} like '%{1}%' ", _.ShowCaseName, SafeSql(searchWhere));
            }
            // Receives the number of matching rows under the same condition.
            totalPageCount = DisplayCase.FindCount(sb.ToString(), null, null, 0, 0);
            // Skips (pageIndex - 1) * pageSize rows, e.g. page 3 with size 10 starts at row 20 and
            // returns up to 10 rows ordered by SortCode.
            EntityList<DisplayCase> edusList = DisplayCase.FindAll(sb.ToString(), _.SortCode, null, (pageIndex - 1) * pageSize, pageSize);
            return edusList;
        }
    }
}
