/*
 * Tracks the current main and sub-menu item of a two-level navigation menu and keeps a
 * back/forward history of visited items. Top and bottom lists merge into MainMenuItems, whose
 * setter links each item to this model and restores any preselected entry.
 * MenuViewModel.OnMenuExecute selects an item and then calls OnMenuExecute here. The
 * CurrentMenuItem switch that follows also changes the main item and its published sub-items. Back
 * and forward move an index through the history and replay the stored item without recording it
 * again.
 */
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Menu
{
    public class MasterMenuViewModel : BaseViewModel, IMasterMenuViewModel
    {
        /// <summary>
        /// Visited items, oldest first; _currentHistoryIndex is the entry now shown, and -1 while
        /// the list is empty.
        /// </summary>
        private IList<MenuViewModel> _history;
        private int _currentHistoryIndex;
        private IReadOnlyList<MenuViewModel> _currentSubMenuItems;
        private MenuViewModel _currentMainMenuItem;
        private IReadOnlyList<MenuViewModel> _mainMenuItems;
        private MenuViewModel _currentMenuItem;
        private IReadOnlyList<MenuViewModel> _topMainMenuItems;
        private IReadOnlyList<MenuViewModel> _bottomMainMenuItems;
        private BaseMasterMenuWindowViewModel _masterMenuWindowModel;
        public MasterMenuViewModel() : base(null)
        {
            _history = new List<MenuViewModel>();
            _currentHistoryIndex = -1;
        }

        public BaseMasterMenuWindowViewModel MasterMenuWindowModel
        {
            get { return _masterMenuWindowModel; }
            set { _masterMenuWindowModel = value; OnPropertyChanged(nameof(MasterMenuWindowModel)); }
        }

        public MenuViewModel CurrentMainMenuItem
        {
            get
            {
                return _currentMainMenuItem;
            }
            set
            {
                if (_currentMainMenuItem == value)
                {
                    return;
                }

                // The old main item is deselected, which runs its lost-focus action, before the
                // new one is published.
                if (_currentMainMenuItem != null)
                {
                    _currentMainMenuItem.IsSelected = false;
                }

                _currentMainMenuItem = value;
                OnPropertyChanged(nameof(CurrentMainMenuItem));

                if (_currentMainMenuItem != null)
                {
                    _currentMainMenuItem.IsSelected = true;
                    CurrentSubMenuItems = _currentMainMenuItem.SubMenuItems;
                }
                else
                {
                    CurrentSubMenuItems = null;
                }
            }
        }

        public MenuViewModel CurrentMenuItem
        {
            get
            {
                return _currentMenuItem;
            }
            set
            {
                if (_currentMenuItem == value)
                {
                    return;
                }

                // Root is the item itself when it has no parent, so it is null only for a null
                // value.
                var root = value?.RootParentMenuItem;
                if (root != null)
                {
                    CurrentMainMenuItem = root;
                }

                // Choosing a main item lands on its remembered child: if main item M last had
                // sub-item S selected, setting M makes S current. A sub-item selected by
                // MenuViewModel.OnMenuExecute is already its parent's current child, so it stays
                // itself.
                if (root?.CurrentChildMenuItem != null)
                {
                    _currentMenuItem = root.CurrentChildMenuItem;
                }
                else
                {
                    _currentMenuItem = value;
                }

                OnPropertyChanged(nameof(CurrentMenuItem));

                if (_currentMenuItem != null)
                {
                    if (root == null)
                    {
                        CurrentMainMenuItem = _currentMenuItem.RootParentMenuItem;
                    }

                    // Nothing here deselects the former current item; a sub-item is deselected
                    // only when its parent's CurrentChildMenuItem moves to a sibling.
                    _currentMenuItem.IsSelected = true;
                }
            }
        }

        public IReadOnlyList<MenuViewModel> CurrentSubMenuItems
        {
            get
            {
                return _currentSubMenuItems;
            }
            set
            {
                _currentSubMenuItems = value;
                OnPropertyChanged(nameof(CurrentSubMenuItems));
            }
        }

        public IReadOnlyList<MenuViewModel> MainMenuItems
        {
            get { return _mainMenuItems; }
            internal set
            {
                _mainMenuItems = value;
                OnPropertyChanged(nameof(MainMenuItems));

                if (_mainMenuItems == null)
                {
                    return;
                }

                foreach (var item in _mainMenuItems)
                {
                    // Both levels get this model explicitly, since sub-items assigned before their
                    // parent was linked copied a null master reference.
                    item.MasterMenuModel = this;

                    if (item.SubMenuItems == null)
                    {
                        continue;
                    }

                    foreach (var subMenuItem in item.SubMenuItems)
                    {
                        subMenuItem.MasterMenuModel = this;

                        // The first preselected sub-item becomes current through OnMenuExecute and
                        // enters the history, without running its MenuExecuteAction; other stale
                        // selections are cleared.
                        if (subMenuItem.IsSelected && CurrentMenuItem == null)
                        {
                            OnMenuExecute(subMenuItem, false);
                        }
                        else if (subMenuItem != CurrentMenuItem)
                        {
                            subMenuItem.IsSelected = false;
                        }
                    }
                }

                // With no preselected sub-item, the first main item flagged IsSelected is shown,
                // or none.
                if (CurrentMenuItem == null)
                {
                    CurrentMainMenuItem = _mainMenuItems.FirstOrDefault(i => i.IsSelected);
                }
            }
        }

        public IReadOnlyList<MenuViewModel> TopMainMenuItems
        {
            get { return _topMainMenuItems; }
            set
            {
                _topMainMenuItems = value;
                OnPropertyChanged(nameof(TopMainMenuItems));
                SetMainMenuItems();
            }
        }

        public IReadOnlyList<MenuViewModel> BottomMainMenuItems
        {
            get { return _bottomMainMenuItems; }
            set
            {
                _bottomMainMenuItems = value;
                OnPropertyChanged(nameof(BottomMainMenuItems));
                SetMainMenuItems();
            }
        }

        public void OnMenuExecute(MenuViewModel model, bool keepHistory)
        {
            if (_currentMenuItem == model)
            {
                return;
            }

            CurrentMenuItem = model;

            // History is recorded only when the resolved current item has a parent, so a main item
            // with no remembered child is never stored. Opening a new item drops forward entries:
            // with history [A, B, C] and the index moved back to 1, opening D gives index 2 and
            // history [A, B, D].
            if (!keepHistory && _currentMenuItem.ParentMenuItem != null)
            {
                _currentHistoryIndex++;
                _history = _history.Take(_currentHistoryIndex).ToList();
                _history.Add(_currentMenuItem);
            }
        }

        private void SetMainMenuItems()
        {
            // Top items come before bottom items, and either list may be null. A new list is built
            // each time so the MainMenuItems setter relinks everything.
            var mainMenuItems = new List<MenuViewModel>();
            if (_topMainMenuItems != null)
            {
                mainMenuItems.AddRange(_topMainMenuItems);
            }

            if (_bottomMainMenuItems != null)
            {
                mainMenuItems.AddRange(_bottomMainMenuItems);
            }

            MainMenuItems = mainMenuItems;
        }

        public ICommand CloseCommand
        {
            // Built anew on every read; it forwards to the window's CloseCommand and is disabled
            // while no window is linked.
            get { return new RelayCommand(CloseExecute, CanClose); }
        }

        protected virtual void CloseExecute(object obj)
        {
            if (MasterMenuWindowModel != null)
            {
                MasterMenuWindowModel.CloseCommand.Execute(obj);
            }
        }

        protected virtual bool CanClose(object obj)
        {
            return MasterMenuWindowModel != null && MasterMenuWindowModel.CloseCommand.CanExecute(obj);
        }

        public ICommand BackViewCommand
        {
            get { return new RelayCommand(BackViewExecute, CanBackView); }
        }

        /// <summary>
        /// CanBackView keeps the index at 1 or more beforehand; the replay passes keepHistory true,
        /// so only the index moves.
        /// </summary>
        private void BackViewExecute(object obj)
        {
            _currentHistoryIndex--;
            _history[_currentHistoryIndex].OnMenuExecute(true);
        }

        private bool CanBackView(object obj)
        {
            return _currentHistoryIndex > 0;
        }

        public ICommand ForwardViewCommand
        {
            get { return new RelayCommand(ForwardViewExecute, CanForwardView); }
        }

        private void ForwardViewExecute(object obj)
        {
            _currentHistoryIndex++;
            _history[_currentHistoryIndex].OnMenuExecute(true);
        }

        private bool CanForwardView(object obj)
        {
            // True while an entry exists after the index, e.g. three entries with index 1.
            return _history.Count > _currentHistoryIndex + 1;
        }
    }
}
