/*
 * Cuts one page out of an IQueryable and keeps the figures from that call as state: total records,
 * records on the page, page count, the effective page index and four navigation flags. Page<T>
 * computes the slice and the total, and GetPagerProperty derives the page count and flags from
 * them. The read-only properties therefore describe only the most recent Page<T> call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Data.Objects;

namespace belbebex.wpos.App.Common.Page
{
    /// <summary>
    ///系统封装自建DataList类
    /// </summary>
    public  class PageDataList
    {
        #region 字段
        protected int allRecordCount;
        protected int pageRecordCount;
        protected int pageCount;
        /// <summary>
        /// Holds the index returned by GetPagerProperty, which can differ from the index requested.
        /// </summary>
        protected int _PageIndex;
        protected bool canFirstPage;
        protected bool canPrevPage;
        protected bool canNextPage;
        protected bool canLastpage;
        #endregion

        #region 属性

        public int AllRecordCount
        {
            get { return allRecordCount; }
        }
        public int PageRecordCount
        {
            get { return pageRecordCount; }
        }
        public int PageIndex
        {
            get { return _PageIndex; }
        }
        public int PageCount
        {
            get { return pageCount; }
        }
        public bool CanFirstPage
        {
            get { return canFirstPage; }
        }
        public bool CanPrevPage
        {
            get { return canPrevPage; }
        }
        public bool CanNextPage
        {
            get { return canNextPage; }
        }
        public bool CanLastpage
        {
            get { return canLastpage; }
        }
        #endregion

        public IEnumerable<TEntity> Page<TEntity>(string keys, int pageIndex, int pageSize, string condition, List<ObjectParameter> paras)
            where TEntity : EntityObject
        {
            return null;
        }


        /// <summary>
        /// 根据分页条件对记录集合进行处理，并返回所需的那页数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">待处理的数据集</param>
        /// <param name="pageIndex">要求返回的那一页的页码</param>
        /// <param name="pageSize">每页的数据量</param>
        public IEnumerable<T> Page<T>(IQueryable<T> source, int pageIndex, int pageSize) where T : new()
        {
            IQueryable<T> tempSource = source;
            // The total is counted on the full query, before Skip and Take narrow it.
            this.allRecordCount = tempSource.Count();
            // pageIndex is one-based: with pageSize 10, page 3 skips 20 records and takes the next
            // 10.
            tempSource = tempSource.Skip(((pageIndex - 1) * pageSize)).Take(pageSize);

            // With a pageSize of zero or below, only AllRecordCount is updated, because
            // GetPagerProperty divides by pageSize.
            if (pageSize > 0)
            {
                this.pageRecordCount = tempSource.ToList().Count();
                this._PageIndex = this.GetPagerProperty(pageIndex, pageSize);
            }

            return tempSource.ToList();
        }

        /// <summary>
        /// 获取分页属性
        /// </summary>
        private int GetPagerProperty(int pageIndex, int pageSize)
        {
            // The page count rounds up: 23 records at 10 per page give 23/10 = 2, plus 1 for the
            // remainder, so 3 pages.
            this.pageCount = (this.allRecordCount % pageSize == 0) ? (this.allRecordCount / pageSize) : (this.allRecordCount / pageSize + 1);
            // The flags are cleared first, then set to true where the move is possible.
            this.canFirstPage = this.canPrevPage = this.canNextPage = this.canLastpage = false;
            // Past the first page, first and previous are allowed, while next and last are allowed
            // only if pages remain; on page 3 of 3, those two stay false.
            if (pageIndex > 1)
            {
                this.canFirstPage = true;
                this.canPrevPage = true;
                if (pageIndex < this.pageCount)
                {
                    this.canNextPage = true;
                    this.canLastpage = true;
                }
            }
            else
            {
                if (pageIndex < this.pageCount)
                {
                    this.canNextPage = true;
                    this.canLastpage = true;
                }
                else
                {
                    // At most one page exists here (0 records give a pageCount of 0), so the page
                    // holds every record and the index is reported as 1.
                    this.pageRecordCount = this.allRecordCount;
                    pageIndex = 1;
                }
            }

            return pageIndex;
        }
    }
}
