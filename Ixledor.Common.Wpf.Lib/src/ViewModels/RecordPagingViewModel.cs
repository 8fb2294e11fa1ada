/*
 * Tracks which slice of a record list is shown, as a page number plus 1-based start and end record
 * positions, and raises events for the host to load data. Selecting a page recomputes the
 * positions and raises PageSelected. Setting the total clamps the end position, raises
 * TotalRecordsChanged and may step back a page. A deleted-record action re-selects the current
 * page and raises RefreshPage.
 */
using System;
using System.Windows.Input;
using Ixledor.Common.Lib.Enums.Mediator;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;


namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class RecordPagingViewModel : BaseViewModel, IPagingViewModel
    {
        private int _pagingStartRecord;
        private int _selectedPage;
        private int _pagingEndRecord;
        private int _pagingTotalRecord;
        private bool _isHasPagingIgnored;
        /// <summary>
        /// False until PagingTotalRecord is first assigned, and again after ResetToFirstRecord;
        /// while false, SelectedPage does not clamp the end record to the total.
        /// </summary>
        private bool _hasPageTotalBeenSet;
        private ICommand _pagerActionCommand;
        private int _currentPage;


        public event EventHandler<IPagingViewModel> PageSelected;
        public event EventHandler RefreshPage;
        public event EventHandler<int> TotalRecordsChanged;

        public int PageSize { get; }

        public int PagingTotalRecord
        {
            get
            {
                return _pagingTotalRecord;
            }
            set
            {
                _pagingTotalRecord = value;
                // First the end is widened back to a full page, then clamped to the total: with
                // PageSize 10, start 21 and total 25, the end becomes 30 and then 25.
                if (PagingEndRecord < PagingStartRecord + PageSize - 1)
                {
                    PagingEndRecord = PagingStartRecord + PageSize - 1;
                }
                if(PagingTotalRecord < PagingEndRecord)
                {
                    PagingEndRecord = PagingTotalRecord;
                }
                _hasPageTotalBeenSet = true;
                OnTotalRecordsChanged(_pagingTotalRecord);
                OnPropertyChanged("HasPaging");
                OnPropertyChanged("PagingTotalRecord");
                CheckLoadedPageTotal();
            }
        }
        public bool HasPaging
        {
            get
            {
                return !IsHasPagingIgnored && PagingTotalRecord > PageSize;
            }
        }
        public int PagingEndRecord
        {
            get
            {
                return _pagingEndRecord;
            }
            set
            {
                _pagingEndRecord = value;
                OnPropertyChanged("PagingEndRecord");
            }
        }
        public int PagingLoadEndRecord
        {
            get
            {
                return PagingStartRecord + PageSize - 1;
            }
        }
        public int PagingStartRecord
        {
            get
            {
                return _pagingStartRecord;
            }
            set
            {
                _pagingStartRecord = value;
                OnPropertyChanged("PagingStartRecord");
            }
        }
        public int SelectedPage
        {
            get
            {
                return _selectedPage;
            }
            set
            {
                // Re-assigning the same page does nothing; PagerAction and ResetToFirstRecord
                // pre-set the field so that the recompute still runs.
                if(_selectedPage == value)
                {
                    return;
                }

                _selectedPage = value;
                // For page 3 with PageSize 10 the start is 21 and the end 30, cut down to the
                // total once it is known. A page of zero or less leaves the positions alone but
                // still raises the events.
                if (SelectedPage > 0)
                {
                    _pagingStartRecord = ((SelectedPage - 1) * PageSize) + 1;
                    var endRecordPosition = PagingLoadEndRecord;
                    _pagingEndRecord = (_hasPageTotalBeenSet && endRecordPosition > PagingTotalRecord)
                        ? PagingTotalRecord
                        : endRecordPosition;
                }

                OnPageSelected(this);
                OnPropertyChanged("PagingStartRecord");
                OnPropertyChanged("PagingEndRecord");
                OnPropertyChanged("SelectedPage");
            }
        }

        public int PagingEndRecordOrMax
        {
            get
            {
                return PagingEndRecord < PagingTotalRecord ? PagingEndRecord : PagingTotalRecord;
            }
        }

        public int PageSelectionEndRecord
        {
            get
            {
                return PagingStartRecord + PageSize - 1;
            }
        }

        public int MaxPages
        {
            get
            {
                if(PagingTotalRecord <= PageSize)
                {
                    return 1;
                }
                // Both operands are int, so the division already truncates; a remainder adds a
                // partial last page, so 45 records at 20 per page give 2 + 1 = 3 pages. A total of
                // one page or less, including zero, reports one page.
                var maxPage = (int)Decimal.Truncate(PagingTotalRecord / PageSize);
                if (PagingTotalRecord % PageSize > 0)
                {
                    maxPage += 1;
                }
                return maxPage;
            }
        }
        public bool CanPageNext
        {
            get
            {
                return SelectedPage < MaxPages;
            }
        }
        public bool IsHasPagingIgnored
        {
            get
            {
                return _isHasPagingIgnored;
            }
            set
            {
                _isHasPagingIgnored = value;
                OnPropertyChanged("HasPaging");
                OnPropertyChanged("IsHasPagingIgnored");
            }
        }

        public ICommand PagerActionCommand
        {
            get
            {
                return _pagerActionCommand ?? (_pagerActionCommand = new RelayCommand(PagerAction));
            }
            set
            {
                _pagerActionCommand = value;
            }
        }


        public RecordPagingViewModel(int pageSize)
        {
            PageSize = pageSize;
            // Starts with page one's range while _selectedPage stays 0, so the first assignment of
            // SelectedPage = 1 still runs the setter.
            _pagingStartRecord = 1;
            _pagingEndRecord = _pagingStartRecord + pageSize - 1;
        }

        private void PagerAction(object obj)
        {
            // Only a Deleted action is handled; any other value does nothing, including a
            // parameter that the as cast turns into null.
            var messageAction = obj as RecordActionMessageType?;
            switch (messageAction)
            {
                case RecordActionMessageType.Deleted:
                    // Remember the page, set the field to -1 so the setter sees a change, then
                    // restore the page; this recomputes the positions and raises PageSelected
                    // before RefreshPage.
                    _currentPage = SelectedPage;
                    _selectedPage = -1;
                    SelectedPage = _currentPage;
                    RefreshPage?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }

        public void ResetToFirstRecord()
        {
            // Zeroing the field forces the setter to run for page 1, and clearing the flag keeps
            // an earlier total from clamping the new end position.
            _selectedPage = 0;
            _hasPageTotalBeenSet = false;
            SelectedPage = 1;
        }
        public bool MovePreviousPage()
        {
            if (SelectedPage > 1)
            {
                SelectedPage--;
                return true;
            }

            return false;
        }

        public void ReduceRecordCount(int removedCount)
        {
            // Goes through the PagingTotalRecord setter, so the end is re-clamped and
            // CheckLoadedPageTotal may move back a page.
            PagingTotalRecord -= removedCount;
        }

        protected virtual void OnPageSelected(IPagingViewModel viewModel)
        {
            PageSelected?.Invoke(this, viewModel);
        }

        protected virtual void OnTotalRecordsChanged(int value)
        {
            TotalRecordsChanged?.Invoke(this, value);
        }

        protected virtual void CheckLoadedPageTotal()
        {
            // Only steps back while the page remembered at a deletion is still selected and now
            // lies past the last page.
            if (_currentPage > MaxPages && _currentPage == SelectedPage)
            {
                // With PageSize 10, page 3 remembered and the total dropping from 21 to 20,
                // MaxPages becomes 2 and page 2 is selected.
                SelectedPage = _currentPage - 1;
            }
        }
    }
}
