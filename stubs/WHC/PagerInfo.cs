// Stand-in for WHC.Pager.Entity.PagerInfo: the paging state the pager grid shows and the forms read.
using System;

namespace WHC.Pager.Entity
{
    public class PagerInfo
    {
        private int currenetPageIndex = 1, pageSize = 20, recordCount;
        internal Action Changed;

        /// <summary>1-based page the owning form loads.</summary>
        public int CurrenetPageIndex { get { return currenetPageIndex; } set { currenetPageIndex = value; Changed?.Invoke(); } }
        public int PageSize { get { return pageSize; } set { pageSize = value; Changed?.Invoke(); } }
        public int RecordCount { get { return recordCount; } set { recordCount = value; Changed?.Invoke(); } }

        internal int PageCount { get { return pageSize > 0 && recordCount > 0 ? (recordCount + pageSize - 1) / pageSize : 1; } }
    }
}
