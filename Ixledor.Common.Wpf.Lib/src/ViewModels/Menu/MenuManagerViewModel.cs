/*
 * Keeps a flat list of menu items and turns their selections into one ItemSelected event, then
 * marks the handled item as the only active one. Items reach it either through Selected, raised by
 * their SelectCommand, or through the CallBack delegate their Command calls. Both paths build a
 * MenuItemEventArgs for subscribers to mark as actioned.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Ixledor.Common.Interfaces.Infrastructure;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Menu
{
    public class MenuManagerViewModel : BaseViewModel
    {
        private readonly ObservableCollection<IMenuItemViewModel> _items;

        public MenuManagerViewModel()
            : base(null)
        {
            _items = new ObservableCollection<IMenuItemViewModel>();
        }

        public IEnumerable<IMenuItemViewModel> Items
        {
            get { return _items; }
        }

        public void Add(IMenuItemViewModel menuItem)
        {
            _items.Add(menuItem);
            // Removing before adding keeps a single handler from this manager on an item added
            // more than once.
            menuItem.Selected -= MenuItemOnSelected;
            menuItem.Selected += MenuItemOnSelected;
            menuItem.CallBack = CallBack;
        }

        private void MenuItemOnSelected(object sender, EventArgs e)
        {
            // Only MenuItemViewModel senders are forwarded; any other IMenuItemViewModel
            // implementation is ignored here.
            var me = sender as MenuItemViewModel;
            if (me == null)
            {
                return;
            }

            OnItemSelected(new MenuItemEventArgs { Item = me });
        }

        /// <summary>
        /// Items created here start disabled unless isEnabled is passed.
        /// </summary>
        public void Add(string header, string hint, int id, bool isEnabled = false)
        {
            var menuItem = new MenuItemViewModel(header, id, isEnabled, hint);
            Add(menuItem);
        }

        public void SetEnabledState(int menuId, bool isEnabled)
        {
            // Every item with a matching Id is changed, so duplicate Ids all follow.
            foreach (var menu in _items)
            {
                if (menu.Id == menuId)
                {
                    menu.IsEnabled = isEnabled;
                }
            }
        }

        public void SetVisibleState(int menuId, bool isVisible)
        {
            foreach (var menu in _items)
            {
                if (menu.Id == menuId)
                {
                    menu.IsVisible = isVisible;
                }
            }
        }

        public void SetActiveState(int menuId, bool isActive)
        {
            // Matching items become active and all others inactive, leaving at most one Id active.
            foreach (var menu in _items)
            {
                if (menu.Id == menuId)
                {
                    menu.IsActive = true;
                }
                else
                {
                    menu.IsActive = false;
                }
            }
        }

        public void ResetActiveState()
        {
            foreach (var menu in _items)
            {
                if (menu.IsActive)
                {
                    menu.IsActive = false;
                }
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        private void OnItemSelected(MenuItemEventArgs args)
        {
            // Nothing happens without subscribers; with them, a handler that sets WasActioned
            // makes that item the active one.
            if (ItemSelected != null)
            {
                ItemSelected(this, args);

                if (args.WasActioned == true)
                {
                    SetActiveState(args.Item.Id, true);
                }
            }
        }

        private bool CallBack(IMenuItemViewModel viewModel)
        {
            var args = new MenuItemEventArgs { Item = viewModel };

            OnItemSelected(args);

            // The item's Command uses this result to set its own IsActive.
            return args.WasActioned;
        }

        public event EventHandler<MenuItemEventArgs> ItemSelected;
    }
}
