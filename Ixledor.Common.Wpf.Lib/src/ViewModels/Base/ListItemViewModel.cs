using System;
using Ixledor.Common.Wpf.Lib.Arguments;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// An item of a selection list; each change of IsSelected raises Selected.
    /// </summary>
    public class ListItemViewModel : BaseViewModel
    {
        private bool _isSelected;

        public event EventHandler<ItemSelectedEventArgs> Selected;

        public object Content { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                OnPropertyChanged();
                Selected?.Invoke(this, new ItemSelectedEventArgs { Item = this });
            }
        }
    }
}
