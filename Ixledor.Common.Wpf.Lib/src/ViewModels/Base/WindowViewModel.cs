using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Ixledor.Common.Wpf.Interfaces.ViewModels;
using Ixledor.Common.Wpf.Lib.Commands;

namespace Ixledor.Common.Wpf.Lib.ViewModels.Base
{
    /// <summary>
    /// A view model shown in a window of its own: the window's place, size and chrome, and the
    /// requests to close it. OnClose raises BeforeClose, then Close; setting DialogResult closes a
    /// dialog with that result.
    /// </summary>
    public abstract class WindowViewModel : BaseViewModel, IWindowViewModel
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private ICommand _closeCommand;
        private bool? _dialogResult;
        private LoadingIndicatorViewModel _loadingControlViewModel;

        public event Action BeforeClose;

        public event Action Close;

        public event Action Show;

        /// <summary>
        /// Asks the view to hide the window without closing it.
        /// </summary>
        public event Action Hide;

        public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new RelayCommand(obj => OnClose()));

        public bool? DialogResult
        {
            get { return _dialogResult; }
            set
            {
                _dialogResult = value;
                OnPropertyChanged();

                if (value.HasValue)
                    OnClose();
            }
        }

        /// <summary>
        /// The indicator that the view shows while the view model loads, or null.
        /// </summary>
        public LoadingIndicatorViewModel LoadingControlViewModel
        {
            get { return _loadingControlViewModel; }
            private set
            {
                _loadingControlViewModel?.Dispose();
                _loadingControlViewModel = value;
                OnPropertyChanged();
            }
        }

        public bool ShowActivated { get => Get(true); set => Set(value); }
        public double Top { get => Get(double.NaN); set => Set(value); }
        public double Left { get => Get(double.NaN); set => Set(value); }
        public double Height { get => Get(double.NaN); set => Set(value); }
        public double Width { get => Get(double.NaN); set => Set(value); }
        public double MinHeight { get => Get(0.0); set => Set(value); }
        public double MinWidth { get => Get(0.0); set => Set(value); }
        public double MaxHeight { get => Get(double.PositiveInfinity); set => Set(value); }
        public double MaxWidth { get => Get(double.PositiveInfinity); set => Set(value); }
        public bool IsWindowCentered { get => Get(true); set => Set(value); }
        public string Title { get => Get<string>(null); set => Set(value); }
        public object Icon { get => Get<object>(null); set => Set(value); }
        public bool Topmost { get => Get(false); set => Set(value); }
        public bool ShowInTaskbar { get => Get(true); set => Set(value); }
        public bool IsSizeToContentWidthAndHeight { get => Get(false); set => Set(value); }

        /// <summary>
        /// The window is closing; a handler may set e.Cancel to keep it open.
        /// </summary>
        public virtual void OnWindowClosing(object sender, CancelEventArgs e)
        {
        }

        public virtual void OnWindowKeyDown(object sender, KeyEventArgs e)
        {
        }

        protected void SetLoading()
        {
            LoadingControlViewModel = new LoadingIndicatorViewModel();
        }

        protected void SetLoadingComplete()
        {
            LoadingControlViewModel = null;
        }

        protected void OnHide()
        {
            Hide?.Invoke();
        }

        protected void OnClose()
        {
            BeforeClose?.Invoke();
            Close?.Invoke();
        }

        private T Get<T>(T defaultValue, [CallerMemberName] string propertyName = null)
        {
            return _values.TryGetValue(propertyName, out var value) ? (T) value : defaultValue;
        }

        private void Set<T>(T value, [CallerMemberName] string propertyName = null)
        {
            _values[propertyName] = value;
            OnPropertyChanged(propertyName);
        }
    }
}
