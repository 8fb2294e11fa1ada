/*
 * Defines a flat menu item whose commands turn UI actions into events and callbacks, plus event
 * arguments that let a handler report whether it acted on an item. SelectCommand raises Selected,
 * CloseCommand raises Close with the item's Id, and TogglePinnedCommand flips IsPinned and raises
 * TogglePinned. Command calls the CallBack delegate and marks the item active when it returns
 * true. MenuManagerViewModel subscribes to Selected and supplies CallBack, so both paths can end
 * in its ItemSelected event. Selection and activity share one backing field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

using Ixledor.Common.Interfaces.Infrastructure;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.Commands;
using Ixledor.Common.Wpf.Lib.ViewModels.Base;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Menu
{
    public class MenuItemEventArgs : EventArgs
    {
        /// <summary>
        /// Set by an ItemSelected handler to report that it handled the item; MenuManagerViewModel
        /// then marks that item active.
        /// </summary>
        public bool WasActioned { get; set; }

        public IMenuItemViewModel Item { get; set; }
    }

    public class MenuItemViewModel : BaseViewModel, IMenuItemViewModel
    {
        private bool _isSelected;
        private bool _isEnabled;
        private bool _isHighlighted;
        private bool _isVisible;
        private string _hint;
        private IMenuItemViewModel _parentMenu;
        private ICommand _closeCommand;
        private ICommand _selectCommand;
        private bool _isPinned;
        private ICommand _togglePinnedCommand;
        private string _header;
        private object _commandParameter;
        /// <summary>
        /// Children added through AddSubMenu; the collection is created once and never replaced.
        /// </summary>
        private readonly ObservableCollection<IMenuItemViewModel> _subMenuItems;
        private string _name;

        /// <summary>
        /// Items built this way get Id 0, and the supplied command replaces the default
        /// SelectCommand, so selecting through it does not raise Selected unless that command does.
        /// </summary>
        public MenuItemViewModel(string header, object commandParameter, ICommand command, bool isEnabled = true, string hint = null, Guid? uniqueIdentifier = null) : this(header, 0, isEnabled, hint, uniqueIdentifier)
        {
            CommandParameter = commandParameter;
            _selectCommand = command;
        }

        public MenuItemViewModel(string header, int id, bool isEnabled = true, string hint = null, Guid? uniqueIdentifier = null)
            : base(uniqueIdentifier)
        {
            Header = header;
            // Name starts as a copy of the header and is not updated when Header changes later.
            Name = header;
            _hint = hint;
            Id = id;
            IsEnabled = isEnabled;
            IsVisible = true;
            _subMenuItems = new ObservableCollection<IMenuItemViewModel>();
        }

        public ICommand SelectCommand
        {
            get
            {
                // Created once on first read and cached; a command passed to the constructor is
                // returned instead.
                return _selectCommand ?? (_selectCommand = new RelayCommand(SelectAction, CanSelect));
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                return _closeCommand ?? (_closeCommand = new RelayCommand(CloseAction, CanClose));
            }
        }

        public ICommand Command
        {
            get
            {
                // Unlike the other commands, this one is rebuilt on every read; its can-execute
                // state follows IsEnabled.
                return new RelayCommand(CommandAction, obj => _isEnabled);
            }
        }

        public ICommand TogglePinnedCommand
        {
            get
            {
                return _togglePinnedCommand ?? (_togglePinnedCommand = new RelayCommand(TogglePinnedAction, CanTogglePinned));
            }
        }

        private bool CanClose(object obj)
        {
            return _closeCommand != null;
        }

        private bool CanSelect(object obj)
        {
            return _isEnabled;
        }

        private bool CanTogglePinned(object obj)
        {
            return _togglePinnedCommand != null;
        }

        private void SelectAction(object obj)
        {
            OnSelected();
        }

        private void CloseAction(object obj)
        {
            // The close event carries Id rather than the item, so listeners identify the item by
            // number.
            OnClose(Id);
        }

        private void CommandAction(object obj)
        {
            // With no CallBack nothing happens, and a false result leaves IsActive unchanged, so
            // this path only ever sets the item active.
            if (CallBack != null && CallBack(this))
            {
                IsActive = true;
            }
        }

        private void TogglePinnedAction(object obj)
        {
            IsPinned = !IsPinned;
        }

        public IEnumerable<IMenuItemViewModel> SubMenuItems
        {
            get { return _subMenuItems; }
        }

        public object ImageId { get; set; }

        public object ImageSource { get; set; }

        public string Initials { get; set; }

        public object CommandParameter
        {
            get
            {
                return _commandParameter;
            }
            set
            {
                _commandParameter = value;
                OnPropertyChanged(nameof(CommandParameter));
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

        public object MenuData { get; set; }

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

        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public IRunner Runner { get; set; }

        public bool IsPinned
        {
            get
            {
                return _isPinned;
            }
            set
            {
                // Raises TogglePinned before the property notification and on every assignment,
                // even when the value is unchanged.
                _isPinned = value;
                OnTogglePinned(this);
                OnPropertyChanged(nameof(IsPinned));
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
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
                // IsActive reads the same field, so its binding is refreshed too.
                OnPropertyChanged(nameof(IsActive));
            }
        }

        public IMenuItemViewModel ParentMenu
        {
            get
            {
                return _parentMenu;
            }
            set
            {
                _parentMenu = value;
                OnPropertyChanged(nameof(ParentMenu));
            }
        }

        public bool IsActive
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Writes the selection field as well, but only IsActive listeners are notified of
                // the change.
                _isSelected = value;
                OnPropertyChanged(nameof(IsActive));
            }
        }

        public bool IsHighlighted
        {
            get
            {
                return _isHighlighted;
            }
            set
            {
                _isHighlighted = value;
                OnPropertyChanged(nameof(IsHighlighted));
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public int Id { get; set; }

        public bool IsAvailable { get; set; }

        /// <summary>
        /// Assigned by MenuManagerViewModel.Add; returns whether a handler acted on the item.
        /// </summary>
        public Func<IMenuItemViewModel, bool> CallBack { get; set; }

        public string Hint
        {
            get
            {
                return _hint;
            }
            set
            {
                _hint = value;
                OnPropertyChanged(nameof(Hint));
            }
        }

        public bool IsPinnable { get; set; }

        public bool IsClosable { get; set; }

        public bool IsSeparator { get; set; }

        public int ForegroundColour { get; set; }

        public int BackgroundColour { get; set; }

        public event EventHandler Selected;

        public event EventHandler<int> Close;

        public event EventHandler<IMenuItemViewModel> TogglePinned;

        public object Content { get; set; }

        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// Raises Selected with no payload; listeners read the item from the sender.
        /// </summary>
        private void OnSelected()
        {
            if (Selected != null)
            {
                Selected(this, EventArgs.Empty);
            }
        }

        protected virtual void OnClose(int e)
        {
            // The delegate is copied to a local so the null check and the call see the same value
            // even if a handler is removed meanwhile.
            var handler = Close;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnTogglePinned(MenuItemViewModel e)
        {
            var handler = TogglePinned;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        public IMenuItemViewModel AddSubMenu(IMenuItemViewModel subMenu)
        {
            // Sets the child's ParentMenu to this item and returns the same child so calls can be
            // chained or the child kept.
            _subMenuItems.Add(subMenu);
            subMenu.ParentMenu = this;

            return subMenu;
        }
    }
}
