// Stand-in for CefSharp.Wpf's ChromiumWebBrowser (Chromium is not served here): a control that keeps
// its address, history and zoom level, and reports each navigation as started and finished at once.
// It renders no page and runs no script.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        public static readonly DependencyProperty AddressProperty = DependencyProperty.Register(
            "Address", typeof(string), typeof(ChromiumWebBrowser),
            new PropertyMetadata(null, (d, e) => ((ChromiumWebBrowser) d).OnAddressChanged((string) e.NewValue)));

        public static readonly DependencyProperty ZoomLevelProperty = DependencyProperty.Register(
            "ZoomLevel", typeof(double), typeof(ChromiumWebBrowser),
            new PropertyMetadata(0.0, (d, e) => ((ChromiumWebBrowser) d).OnZoomLevelChanged((double) e.OldValue, (double) e.NewValue)));

        // Read by name through reflection by derived controls, as the real control holds its browser.
        private StandInBrowser browser;

        private readonly List<string> _history = new List<string>();
        private int _historyIndex = -1;
        private bool _isMovingInHistory;

        public ChromiumWebBrowser()
        {
            BackCommand = new BrowserCommand(() => CanGoBack, () => MoveInHistory(-1));
            ForwardCommand = new BrowserCommand(() => CanGoForward, () => MoveInHistory(1));
            ReloadCommand = new BrowserCommand(() => Address != null, () => OnAddressChanged(Address));
            Loaded += (sender, e) => SetBrowserInitialized(true);
        }

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        public string Address
        {
            get => (string) GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public double ZoomLevel
        {
            get => (double) GetValue(ZoomLevelProperty);
            set => SetValue(ZoomLevelProperty, value);
        }

        public ICommand BackCommand { get; }
        public ICommand ForwardCommand { get; }
        public ICommand ReloadCommand { get; }

        public IBrowserSettings BrowserSettings { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IContextMenuHandler MenuHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }

        public bool CanGoBack => _historyIndex > 0;
        public bool CanGoForward => _historyIndex < _history.Count - 1;
        public bool IsBrowserInitialized { get; private set; }
        public bool IsDisposed { get; private set; }

        public IBrowser GetBrowser() => browser;

        public void Load(string url) => Address = url;

        /// <summary>The HTML is not rendered; the browser navigates to the URL it stands under.</summary>
        public void LoadHtml(string html, string url)
        {
            if (Address == url)
                OnAddressChanged(url);
            else
                Address = url;
        }

        public void ExecuteScriptAsync(string script)
        {
        }

        public void ExecuteScriptAsync(string methodName, params object[] args)
        {
        }

        public Task<JavascriptResponse> EvaluateScriptAsync(string script) =>
            Task.FromResult(new JavascriptResponse { Success = false, Message = "The stand-in browser runs no script." });

        public Task<JavascriptResponse> EvaluateScriptAsync(string methodName, params object[] args) => EvaluateScriptAsync(methodName);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (IsDisposed)
                return;

            IsDisposed = true;
            SetBrowserInitialized(false);
        }

        protected virtual void OnIsBrowserInitializedChanged(bool oldValue, bool newValue)
        {
        }

        protected virtual void OnZoomLevelChanged(double oldValue, double newValue)
        {
        }

        private void SetBrowserInitialized(bool isInitialized)
        {
            if (IsBrowserInitialized == isInitialized || (isInitialized && IsDisposed))
                return;

            browser = isInitialized ? new StandInBrowser() : null;
            IsBrowserInitialized = isInitialized;
            OnIsBrowserInitializedChanged(!isInitialized, isInitialized);

            if (isInitialized && Address != null)
                OnAddressChanged(Address);
        }

        private void OnAddressChanged(string address)
        {
            if (!_isMovingInHistory && address != null && (_historyIndex < 0 || _history[_historyIndex] != address))
            {
                _history.RemoveRange(_historyIndex + 1, _history.Count - _historyIndex - 1);
                _history.Add(address);
                _historyIndex++;
            }

            if (browser == null)
                return;

            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(true));
            browser.HasDocument = address != null;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
        }

        private void MoveInHistory(int step)
        {
            _historyIndex += step;
            _isMovingInHistory = true;
            Address = _history[_historyIndex];
            _isMovingInHistory = false;
        }

        private class StandInBrowser : IBrowser, IBrowserHost
        {
            public bool HasDocument { get; set; }

            public IBrowserHost GetHost() => this;

            public void SendKeyEvent(int message, int wParam, int lParam)
            {
            }

            public void SendFocusEvent(bool setFocus)
            {
            }
        }

        private class BrowserCommand : ICommand
        {
            private readonly Func<bool> _canExecute;
            private readonly Action _execute;

            public BrowserCommand(Func<bool> canExecute, Action execute)
            {
                _canExecute = canExecute;
                _execute = execute;
            }

            public event EventHandler CanExecuteChanged
            {
                add => CommandManager.RequerySuggested += value;
                remove => CommandManager.RequerySuggested -= value;
            }

            public bool CanExecute(object parameter) => _canExecute();

            public void Execute(object parameter)
            {
                if (_canExecute())
                    _execute();
            }
        }
    }
}
