/*
 * Declares paging state: page size, start, end, load-end and total records, the selected page and
 * a settable pager command.
 */
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface IPagingViewModel
    {
        bool HasPaging { get; }

        int PageSize { get; }

        int PagingEndRecord { get; set; }

        int PagingStartRecord { get; set; }

        int PagingLoadEndRecord { get; }

        int PagingTotalRecord { get; set; }

        int SelectedPage { get; set; }

        ICommand PagerActionCommand { get; set; }
    }
}
