using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Ixledor.Common.Wpf.Interfaces.Arguments;
using Ixledor.Common.Wpf.Interfaces.Helpers;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.Arguments;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// Base of the view models: change notification, an identity and creation time, and the
    /// request to the view to move focus to the control bound to a property.
    /// </summary>
    public abstract class BaseViewModel : IBaseViewModel, INotifyPropertyChanged, IFocusMover
    {
        private string _displayName;

        /// <summary>
        /// Without an identifier the view model gets a new one.
        /// </summary>
        protected BaseViewModel(Guid? uniqueIdentifier = null)
        {
            UniqueIdentifier = uniqueIdentifier ?? Guid.NewGuid();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<IMoveFocusEventArgs> MoveFocus;

        public virtual string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                OnPropertyChanged();
            }
        }

        public Guid UniqueIdentifier { get; }

        public DateTime CreatedDateTime { get; } = DateTime.Now;

        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// An empty property name tells bindings that every property may have changed.
        /// </summary>
        public void OnPropertyChangedAll()
        {
            OnPropertyChanged(string.Empty);
        }

        public void OnMoveFocus(string focusedProperty)
        {
            MoveFocus?.Invoke(this, new MoveFocusEventArgs(focusedProperty));
        }

        /// <summary>
        /// Called by the view when it comes into view or leaves it.
        /// </summary>
        public virtual void OnIsInView(bool isInView)
        {
        }
    }
}
