/*
 * Models one node of a navigation menu tree, whose header, icon, content and sub-items are bound
 * by the view. Content, tool view and sub-item lists can be built lazily by factory delegates on
 * first read. Selecting a node makes it its parent's current child, which deselects the former
 * sibling. OnMenuExecute then runs the node's action and reports it to the master menu model for
 * main-menu switching and history. Quick-link membership is kept by reaching the master's window
 * and its quick-link list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;

using Ixledor.Common.Interfaces.Infrastructure;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Menu
{
    [DebuggerDisplay("Header = {Header}, IsSelected = {IsSelected}, IsEnabled = {IsEnabled}")]
    public class MenuViewModel : BaseViewModel, IMenuBuilder
    {
        private BaseViewModel _contentViewModel;
        private bool _isEnabled = true;
        private MenuViewModel _currentChildMenuItem;
        private BaseViewModel _toolViewModel;
        private string _description;
        private string _header;
        private object _icon;
        private bool _isSelected;
        private IReadOnlyList<MenuViewModel> _subMenuItems;
        private string _toolTip;
        private bool _isQuickLink;
        private ObservableCollection<MenuViewModel> _fingerOptions;
        private ObservableCollection<MenuViewModel> _options;

        public MenuViewModel()
            : base(null)
        {
        }

        /// <summary>
        /// Only the description, header, icon and tooltip are copied from the builder; factories,
        /// actions and sub-items are not.
        /// </summary>
        public MenuViewModel(IMenuBuilder menuBuilder)
            : base(null)
        {
            Description = menuBuilder.Description;
            Header = menuBuilder.Header;
            Icon = menuBuilder.Icon;
            ToolTip = menuBuilder.ToolTip;
        }

        public BaseViewModel ContentViewModel
        {
            get
            {
                // The factory runs on first read and its result is kept; if it returns null, it
                // runs again on the next read.
                if (_contentViewModel == null && ContentViewModelFactory != null)
                {
                    ContentViewModel = ContentViewModelFactory(this);
                }

                return _contentViewModel;
            }
            set
            {
                _contentViewModel = value;
                OnPropertyChanged(nameof(ContentViewModel));
            }
        }

        public MenuViewModel CurrentChildMenuItem
        {
            get
            {
                return _currentChildMenuItem;
            }
            set
            {
                // The equality check stops the loop between this setter and IsSelected. The new
                // child is not selected here; the child's own IsSelected setter is what calls
                // this.
                if (_currentChildMenuItem == value)
                {
                    return;
                }

                if (_currentChildMenuItem != null)
                {
                    // For example, with children A (selected) and B, setting B.IsSelected to true
                    // moves this to B and sets A.IsSelected to false, which runs A's lost-focus
                    // action.
                    _currentChildMenuItem.IsSelected = false;
                }

                _currentChildMenuItem = value;
                OnPropertyChanged(nameof(CurrentChildMenuItem));
            }
        }

        public BaseViewModel ToolViewModel
        {
            get
            {
                if (_toolViewModel == null && ToolViewModelFactory != null)
                {
                    ToolViewModel = ToolViewModelFactory(this);
                }

                return _toolViewModel;
            }
            set
            {
                _toolViewModel = value;
                OnPropertyChanged(nameof(ToolViewModel));
            }
        }

        public Func<MenuViewModel, BaseViewModel> ContentViewModelFactory { get; set; }

        public Func<MenuViewModel, BaseViewModel> ToolViewModelFactory { get; set; }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                OnPropertyChanged(nameof(Description));
            }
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

        public object Icon
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
                OnPropertyChanged(nameof(Icon));
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                // The lost-focus action runs before the field changes, so it still sees the item
                // as selected.
                if (MenuLostFocusAction != null && !value)
                {
                    MenuLostFocusAction(this);
                }

                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));

                // Deselection leaves the parent's current child pointing at this item; only
                // selecting a sibling moves it.
                if (ParentMenuItem != null && _isSelected)
                {
                    ParentMenuItem.CurrentChildMenuItem = this;
                }
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;

                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public bool IsQuickLink
        {
            get
            {
                return _isQuickLink;
            }
            set
            {
                // Without a reachable quick-link list the assignment is ignored entirely, with no
                // change and no notification.
                if (MasterQuickLinkModel == null)
                {
                    return;
                }

                _isQuickLink = value;
                OnPropertyChanged(nameof(IsQuickLink));

                // Each true assignment adds one entry; AddQuickLinkCommand and
                // RemoveQuickLinkCommand only run when the value would change.
                if (_isQuickLink && MasterQuickLinkModel != null)
                {
                    MasterQuickLinkModel.Add(this);
                }
                else
                {
                    MasterQuickLinkModel.Remove(this);
                }
            }
        }

        public Action<MenuViewModel> MenuExecuteAction { get; set; }

        public Action<MenuViewModel> MenuLostFocusAction { get; set; }

        public IReadOnlyList<MenuViewModel> SubMenuItems
        {
            get
            {
                // Same lazy rule as ContentViewModel, and the result goes through the setter so
                // the children are linked.
                if (_subMenuItems == null && SubMenuItemsFactory != null)
                {
                    SubMenuItems = SubMenuItemsFactory(this);
                }

                return _subMenuItems;
            }
            set
            {
                // Equals compares by reference for lists that do not override it, so reassigning
                // the same list instance does nothing.
                if (Equals(_subMenuItems, value))
                {
                    return;
                }

                if (_subMenuItems != null)
                {
                    // Old children are detached so they no longer reach this parent or the master
                    // menu.
                    foreach (var item in _subMenuItems)
                    {
                        item.MasterMenuModel = null;
                        item.ParentMenuItem = null;
                    }
                }

                _subMenuItems = value;
                OnPropertyChanged(nameof(SubMenuItems));

                if (_subMenuItems == null)
                {
                    return;
                }

                foreach (var item in _subMenuItems)
                {
                    // Children take the master reference this item has now; if it is set later,
                    // MasterMenuViewModel.MainMenuItems reassigns it for direct sub-items.
                    item.MasterMenuModel = MasterMenuModel;
                    item.ParentMenuItem = this;
                }

                // The first child already flagged selected becomes current, or none; this is the
                // child MasterMenuViewModel jumps to when this item is chosen.
                CurrentChildMenuItem = _subMenuItems.FirstOrDefault(i => i.IsSelected);
            }
        }

        public Func<MenuViewModel, IReadOnlyList<MenuViewModel>> SubMenuItemsFactory { get; set; }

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

        public ObservableCollection<MenuViewModel> FingerOptions
        {
            get
            {
                return _fingerOptions;
            }
            set
            {
                _fingerOptions = value;
                OnPropertyChanged(nameof(FingerOptions));
            }
        }

        public ObservableCollection<MenuViewModel> Options
        {
            get
            {
                return _options;
            }
            set
            {
                _options = value;
                OnPropertyChanged(nameof(Options));
            }
        }

        internal MasterQuickLinkViewModel MasterQuickLinkModel
        {
            get
            {
                // Null when this item is not linked to a master menu or that menu has no window;
                // the quick-link commands and IsQuickLink depend on it.
                return MasterMenuModel != null && MasterMenuModel.MasterMenuWindowModel != null ?
                    MasterMenuModel.MasterMenuWindowModel.MasterQuickLinkModel :
                    null;
            }
        }

        /// <summary>
        /// Set by MasterMenuViewModel.MainMenuItems and by a parent's SubMenuItems setter.
        /// </summary>
        internal IMasterMenuViewModel MasterMenuModel { get; set; }

        internal MenuViewModel ParentMenuItem { get; set; }

        internal MenuViewModel RootParentMenuItem
        {
            get
            {
                // Walks parents recursively; a top-level item is its own root.
                return ParentMenuItem == null ? this : ParentMenuItem.RootParentMenuItem;
            }
        }

        public ICommand MenuCommand
        {
            // Built anew on each read with no can-execute check; a click executes with history
            // recording on.
            get { return new RelayCommand(MenuExecute); }
        }

        private void MenuExecute(object obj)
        {
            OnMenuExecute(false);
        }

        public ICommand AddQuickLinkCommand
        {
            get { return new RelayCommand(AddQuickLinkExecute, CanAddQuickLink); }
        }

        private void AddQuickLinkExecute(object obj)
        {
            IsQuickLink = true;
        }

        private bool CanAddQuickLink(object obj)
        {
            // Enabled only with a reachable quick-link list and while the item is not already a
            // quick link.
            return MasterQuickLinkModel != null && !IsQuickLink;
        }

        public ICommand RemoveQuickLinkCommand
        {
            get { return new RelayCommand(RemoveQuickLinkExecute, CanRemoveQuickLink); }
        }

        private void RemoveQuickLinkExecute(object obj)
        {
            IsQuickLink = false;
        }

        private bool CanRemoveQuickLink(object obj)
        {
            return MasterQuickLinkModel != null && IsQuickLink;
        }

        /// <summary>
        /// Back and forward navigation call this with keepHistory true so the history list is not
        /// changed.
        /// </summary>
        public void OnMenuExecute(bool keepHistory)
        {
            // Selecting first updates the parent's current child, which the master's
            // CurrentMenuItem setter reads to decide which item becomes current.
            IsSelected = true;

            if (MenuExecuteAction != null)
            {
                // The item's own action runs before the master model switches the current item.
                MenuExecuteAction(this);
            }

            if (MasterMenuModel != null)
            {
                MasterMenuModel.OnMenuExecute(this, keepHistory);
            }

            GC.Collect();
        }
    }
}
