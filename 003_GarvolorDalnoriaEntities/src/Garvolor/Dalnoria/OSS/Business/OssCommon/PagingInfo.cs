/*
 * Holds the figures for paging a list: total items, page size and current page. The setters accept
 * any value, and TotalPages is worked out from the first two on every read.
 */
using System;
using System.Web;

namespace Garvolor.Dalnoria.OSS.Business.OssCommon
{
    public class PagingInfo
    {
        private int _totalItems;
        private int _itemsPerPage;
        private int _currentPage;

        /// <summary>
        /// 项目总数
        /// </summary>
        public int TotalItems
        {
            get { return _totalItems; }
            set
            {
                _totalItems = value;
            }
        }
        /// <summary>
        /// 每页的项目数
        /// </summary>
        public int ItemsPerPage
        {
            get { return _itemsPerPage; }
            set
            {
                _itemsPerPage = value;
            }
        }
        /// <summary>
        /// 当前页
        /// </summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            set
            {
                _currentPage = value;
            }
        }
        /// <summary>
        /// 总计页
        /// </summary>
        public int TotalPages
        {
            get
            {
                // Dividing as decimal before taking the ceiling rounds a partial page up: 45 items
                // at 10 per page gives 4.5 and so 5 pages, 40 items give 4, and 0 give 0.
                // ItemsPerPage must be nonzero, because decimal division by zero throws.
                return (int)Math.Ceiling((decimal)TotalItems / ItemsPerPage);
            }
        }
    }
}
