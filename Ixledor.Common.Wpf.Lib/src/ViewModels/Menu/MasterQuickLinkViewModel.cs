/*
 * Holds the quick-link menu list, its header, tooltip and an enabled flag that only counts while
 * the list has entries. MenuViewModel.IsQuickLink adds and removes its own entries here, and each
 * change re-raises IsEnabled so bound controls refresh.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Menu
{
    public class MasterQuickLinkViewModel : BaseViewModel
    {
        private WindowViewModel _windowModel;
        private ObservableCollection<MenuViewModel> _quickLinkMenuItems;
        private bool _isEnabled;
        private string _header;
        private string _toolTip;

        public MasterQuickLinkViewModel()
            : base(null)
        {
            // The list starts empty and the header defaults to "Quick Links", so IsEnabled reads
            // false until something is added.
            _quickLinkMenuItems = new ObservableCollection<MenuViewModel>();
            Header = "Quick Links";
            _isEnabled = true;
        }

        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
                OnPropertyChanged(nameof(Header));
            }
        }

        public bool IsEnabled
        {
            get
            {
                // Reports false while the list is empty, even when enabled is set. Among the
                // members here, the QuickLinkMenuItems setter, Add and Remove notify bindings
                // of an IsEnabled change.
                return _isEnabled && _quickLinkMenuItems.Count > 0;
            }
            set
            {
                _isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public string ToolTip
        {
            get
            {
                return _toolTip;
            }
            set
            {
                _toolTip = value;
                OnPropertyChanged(nameof(ToolTip));
            }
        }

        public WindowViewModel WindowModel
        {
            get
            {
                return _windowModel;
            }
            set
            {
                _windowModel = value;
                OnPropertyChanged(nameof(WindowModel));
            }
        }

        public IReadOnlyList<MenuViewModel> QuickLinkMenuItems
        {
            get
            {
                return _quickLinkMenuItems;
            }
            set
            {
                // The passed items are copied into a new collection, so later changes to the
                // source list are not seen; a null value throws from the ObservableCollection
                // constructor.
                _quickLinkMenuItems = new ObservableCollection<MenuViewModel>(value);
                OnPropertyChanged(nameof(QuickLinkMenuItems));
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public void Add(MenuViewModel menuItem)
        {
            // Duplicates are kept; MenuViewModel's AddQuickLinkCommand only allows adding an item
            // that is not already a quick link.
            _quickLinkMenuItems.Add(menuItem);
            OnPropertyChanged(nameof(IsEnabled));
        }

        public bool Remove(MenuViewModel menuItem)
        {
            // Removes the first matching entry; IsEnabled is re-raised even when nothing was
            // removed.
            bool removed = _quickLinkMenuItems.Remove(menuItem);
            OnPropertyChanged(nameof(IsEnabled));
            return removed;
        }
    }
}
