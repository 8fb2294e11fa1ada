/*
 * Paging arithmetic: the number of pages for a row count, and the zero-based offset of a page's
 * first row.
 */
using System;

namespace Ixledor.Common.Lib.Helpers
{
    public static class PageCalculator
    {
        public static int TotalPage(int total, int rowPerPage)
        {
            // Zero rows or a zero page size still count as one page, which also avoids dividing by
            // zero.
            if (total == 0 || rowPerPage == 0)
                return 1;

            if (total % rowPerPage == 0)
                return total / rowPerPage;
            // total / rowPerPage is integer division and already floored, so Ceiling changes
            // nothing and the + 1 supplies the partial page: 25 rows at 10 per page give 2 + 1 =
            // 3.
            return Convert.ToInt32(Math.Ceiling(Convert.ToDouble(total / rowPerPage))) + 1;
        }

        public static int StartIndex(int? page, int rowPerPage)
        {
            if (!page.HasValue || page.Value <= 1)
                return 0;
            // Pages are 1-based, so page 3 at 10 rows gives offset 20; null, 0 or negative pages
            // give 0.
            return (page.Value - 1) * rowPerPage;
        }
    }
}
