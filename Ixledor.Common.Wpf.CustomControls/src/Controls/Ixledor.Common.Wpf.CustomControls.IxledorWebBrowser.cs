/*
 * Hosts a CefSharp Chromium browser in a WPF control that shows either a web address or an HTML
 * string, with an optional address box taken from the template. HtmlSource and UrlSource exclude
 * each other: each change callback clears the other under the _isUpdatingSource guard, then pushes
 * its value into the browser through the InternalHtmlSource or InternalUrlSource setter, retrying
 * every 50 ms while the browser is not yet initialised. The browser is created on Loaded, disposed
 * on Unloaded, dispatcher shutdown or Dispose, and rebuilt on some data context changes; it always
 * lives inside OverlayBrowser, whose visibility follows this control's. When a load completes, the
 * address box and UrlSource are synced with the real address, a scroll style script may run and
 * focus may move to the browser. In the designer no browser is made, and when the CefSharp
 * dependency check fails an error text is shown in its place.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using CefSharp;
using CefSharp.Wpf;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Lib.Infrastructure.Web;
using Ixledor.Common.Wpf.CustomControls.Converters;
using Ixledor.Common.Wpf.CustomControls.Extensions;
using Ixledor.Common.Wpf.CustomControls.Helpers;
using Ixledor.Common.Wpf.CustomControls.Helpers.CefSharp;
using Ixledor.Common.Wpf.Resources;
using ResourceKeys = Ixledor.Common.Wpf.Resources.ResourceKeys;
using DependencyObjectExtension = Ixledor.Common.Wpf.CustomControls.Extensions.DependencyObjectExtension;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// Follow steps 1a or 1b and then 2 to use this custom control in a XAML file.
    ///
    /// Step 1a) Using this custom control in a XAML file that exists in the current project.
    /// Add this XmlNamespace attribute to the root element of the markup file where it is
    /// to be used:
    ///
    ///     xmlns:MyNamespace="clr-namespace:Ixledor.Common.Wpf.CustomControls.Controls"
    ///
    ///
    /// Step 1b) Using this custom control in a XAML file that exists in a different project.
    /// Add this XmlNamespace attribute to the root element of the markup file where it is
    /// to be used:
    ///
    ///     xmlns:MyNamespace="clr-namespace:Ixledor.Common.Wpf.CustomControls.Controls;assembly=Ixledor.Common.Wpf.CustomControls"
    ///
    /// You will also need to add a project reference from the project where the XAML file lives
    /// to this project and Rebuild to avoid compilation errors:
    ///
    ///     Right click on the target project in the Solution Explorer and
    ///     "Add Reference"->"Projects"->[Select this project]
    ///
    ///
    /// Step 2)
    /// Go ahead and use your control in the XAML file.
    ///
    ///     <MyNamespace:IxledorWebBrowser/>
    ///
    /// </summary>
    [TemplatePart(Name = TextBoxUrlSourceName,
                  Type = typeof(TextBox))]

    [ContentProperty]
    public class IxledorWebBrowser : Control, IDisposable
    {
        //-----------------------------------------------------------------------------------------------------
        #region Constants

        private const string AboutBlank = "about:blank";
        /// <summary>
        /// Base URL passed to LoadHtml for HTML content; the load-completed handler maps this
        /// address back to about:blank in the address box, so the dummy address never shows.
        /// </summary>
        private const string AboutBlankDummyUrl = "http://dummy/";

        /// <summary>
        /// Limit for retries of an HTML change while the browser is not ready. Traced from a zero
        /// counter: calls one to six each increment it and schedule a retry, and the seventh sees 6
        /// &gt; 5, resets the counter and drops the change, so about 300 ms of waiting in total.
        /// </summary>
        private const int MaxUpdatingSourceAttempts = 5;
        /// <summary>
        /// Must match the TemplatePart name; a template without a TextBox of this name simply has
        /// no address box behaviour.
        /// </summary>
        private const string TextBoxUrlSourceName = "TextBoxUrlSource_PART";

        /// <summary>
        /// The {0} slot receives the URL-encoded text typed into the address box when it does not
        /// look like an address.
        /// </summary>
        private const string GoogleSearchTemplate = "https://www.google.co.uk/search?q={0}";

        /// <summary>
        /// Delay in milliseconds slept on a pool thread before a change is retried on the
        /// dispatcher.
        /// </summary>
        private const int WaitForBrowserInitialized = 50;

        #endregion

        //-----------------------------------------------------------------------------------------------------
        #region Bound Properties

        static IxledorWebBrowser()
        {
            // Registration runs once per type, before any instance; the commands are copied from
            // the browser in InitialiseBrowser so a template toolbar can bind to them.
            BackCommandProperty = DependencyProperty.Register(
                "BackCommand", typeof (ICommand), typeof (IxledorWebBrowser), new PropertyMetadata());

            ErrorMessageProperty = DependencyProperty.Register(
                "ErrorMessage", typeof (string), typeof (IxledorWebBrowser), new PropertyMetadata());

            ForwardCommandProperty = DependencyProperty.Register(
                "ForwardCommand", typeof (ICommand), typeof (IxledorWebBrowser), new PropertyMetadata());

            // Two-way by default so a binding source learns when the browser gains or loses
            // keyboard focus.
            IsBrowserFocusedProperty = DependencyProperty.Register(
                "IsBrowserFocused",
                typeof (bool),
                typeof (IxledorWebBrowser),
                new FrameworkPropertyMetadata {BindsTwoWayByDefault = true});

            // Written only through the IsBrowserLoadCompleted property, which keeps a field copy
            // and calls SetValue just on a change.
            IsBrowserLoadCompletedProperty = DependencyProperty.Register(
                "IsBrowserLoadCompleted", typeof (bool), typeof(IxledorWebBrowser), new PropertyMetadata(false));

            // The coerce callback runs before the change callback, so OnHtmlSourceChanged always
            // sees the wrapped HTML.
            HtmlSourceProperty = DependencyProperty.Register(
                "HtmlSource",
                typeof (string),
                typeof (IxledorWebBrowser),
                new FrameworkPropertyMetadata(null,
                                              OnHtmlSourceChanged,
                                              CoerceHtmlSourceCallback));

            // A change is forwarded to an existing browser; a browser created later takes the
            // current value in InitialiseBrowser.
            HyperlinkModeProperty = DependencyProperty.Register(
                "HyperlinkMode",
                typeof(HyperlinkMode),
                typeof(IxledorWebBrowser),
                 new PropertyMetadata(HyperlinkMode.DefaultBrowser, OnHyperlinkModePropertyChanged));

            OverlayBrowserProperty = DependencyProperty.Register(
                "OverlayBrowser", typeof(IxledorOverlayControl), typeof(IxledorWebBrowser), new FrameworkPropertyMetadata());

            ReloadCommandProperty = DependencyProperty.Register(
                "ReloadCommand", typeof (ICommand), typeof (IxledorWebBrowser), new PropertyMetadata());

            ShowToolBarProperty = DependencyProperty.Register(
                "ShowToolBar", typeof (bool), typeof (IxledorWebBrowser), new PropertyMetadata(false));

            // Two-way by default because the load-completed handler writes the real address back
            // into UrlSource after redirects or link clicks.
            UrlSourceProperty = DependencyProperty.Register(
                "UrlSource",
                typeof (string),
                typeof (IxledorWebBrowser),
                new FrameworkPropertyMetadata(null, OnUrlSourceChanged) {BindsTwoWayByDefault = true});

            // No instance exists here, so design mode is read from the default value of the
            // designer property's metadata.
            var isInDesignMode = (bool)DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject)).DefaultValue;

            // CefSharp is set up once per process, and only when the assemblies passed the
            // dependency check; otherwise every instance stays browserless.
            if (isInDesignMode == false && CefSharpAssemblyLoader.IsDependencyCheckPassed)
                CefSharpSettings.Initialise();

            DefaultStyleKeyProperty.OverrideMetadata(
                typeof (IxledorWebBrowser),
                new FrameworkPropertyMetadata(typeof (IxledorWebBrowser)));
        }

        internal static readonly DependencyProperty BackCommandProperty;
        public static readonly DependencyProperty ErrorMessageProperty;
        internal static readonly DependencyProperty ForwardCommandProperty;
        public static readonly DependencyProperty IsBrowserFocusedProperty;
        internal static readonly DependencyProperty IsBrowserLoadCompletedProperty;
        public static readonly DependencyProperty HtmlSourceProperty;
        public static readonly DependencyProperty HyperlinkModeProperty;
        public static readonly DependencyProperty OverlayBrowserProperty;
        internal static readonly DependencyProperty ReloadCommandProperty;
        public static readonly DependencyProperty ShowToolBarProperty;
        public static readonly DependencyProperty UrlSourceProperty;

        internal ICommand BackCommand
        {
            get { return (ICommand) GetValue(BackCommandProperty); }
            set { SetValue(BackCommandProperty, value); }
        }

        internal ICommand ForwardCommand
        {
            get { return (ICommand) GetValue(ForwardCommandProperty); }
            set { SetValue(ForwardCommandProperty, value); }
        }

        /// <summary>
        /// Setting this is what loads HTML into the browser; reading returns the last value pushed,
        /// not what the page now shows.
        /// </summary>
        internal string InternalHtmlSource
        {
            get { return _internalHtmlSource; }
            private set
            {
                // Before Loaded or after Unloaded there is no browser, and the value is dropped
                // without being stored.
                if (ChromiumWebBrowser == null)
                    return;

                // A repeated non-null value is skipped, but null always reloads an empty page
                // against the dummy URL.
                if (_internalHtmlSource != null && _internalHtmlSource == value)
                    return;

                _internalHtmlSource = value;
                ChromiumWebBrowser.LoadHtml(_internalHtmlSource ?? "", AboutBlankDummyUrl);
            }
        }

        internal string InternalUrlSource
        {
            get { return _internalUrlSource; }
            // Setting this navigates the browser; ResetInternalSources clears the field so the
            // same address can be loaded again.
            private set
            {
                if (ChromiumWebBrowser == null)
                    return;

                // Skipped only when both the stored value and the browser's current address
                // already match, so an address the browser moved away from is loaded again.
                if (_internalUrlSource == value && ChromiumWebBrowser.Address == value)
                    return;

                _internalUrlSource = value;
                ChromiumWebBrowser.Address = _internalUrlSource;

                // Only when no HTML is held does the browser's visibility follow whether an
                // address is set, through VisibilityHelper.
                if (string.IsNullOrEmpty(_internalHtmlSource))
                    ChromiumWebBrowser.Visibility = VisibilityHelper.ToCollapsedVisibility(_internalUrlSource != null);

                // Raises IsLoading after every navigation this setter starts.
                OnIsLoading();
            }
        }

        internal bool IsBrowserLoadCompleted
        {
            get
            {
                // Returns the field, so reads do not go through the dependency property.
                return _isBrowserLoadCompleted;
            }
            set
            {
                if (_isBrowserLoadCompleted == value)
                    return;

                _isBrowserLoadCompleted = value;
                SetValue(IsBrowserLoadCompletedProperty, value);
            }
        }

        internal ICommand ReloadCommand
        {
            get { return (ICommand) GetValue(ReloadCommandProperty); }
            set { SetValue(ReloadCommandProperty, value); }
        }

        /// <summary>
        /// Reads the browser directly, so it needs a browser to exist, from Loaded until Unloaded.
        /// </summary>
        public bool CanGoBack
        {
            // Throws a NullReferenceException when no browser exists, since the field is read
            // without a check.
            get { return ChromiumWebBrowser.CanGoBack; }
        }

        public bool CanGoForward
        {
            get { return ChromiumWebBrowser.CanGoForward; }
        }

        public string ErrorMessage
        {
            get { return (string) GetValue(ErrorMessageProperty); }
            set { SetValue(ErrorMessageProperty, value); }
        }

        public string HtmlSource
        {
            get { return (string) GetValue(HtmlSourceProperty); }
            set { SetValue(HtmlSourceProperty, value); }
        }

        public HyperlinkMode HyperlinkMode
        {
            get { return (HyperlinkMode)GetValue(HyperlinkModeProperty); }
            set { SetValue(HyperlinkModeProperty, value); }
        }

        /// <summary>
        /// When true, a completed load moves keyboard focus into the browser; see
        /// OnChromiumWebBrowserLoadCompleted.
        /// </summary>
        public bool IsAutoBrowserFocus { get; set; } = true;

        public bool IsBrowserFocused
        {
            get { return (bool) GetValue(IsBrowserFocusedProperty); }
            set { SetValue(IsBrowserFocusedProperty, value); }
        }

        /// <summary>
        /// Toggled by Ctrl+Shift+F12 in the browser and read by the browser through the delegate
        /// given in InitialiseBrowser.
        /// </summary>
        public bool IsDeveloperMode { get; private set; }

        /// <summary>
        /// Set once in the constructor; its Child is swapped between the browser, the error text
        /// and null.
        /// </summary>
        public IxledorOverlayControl OverlayBrowser
        {
            get { return (IxledorOverlayControl) GetValue(OverlayBrowserProperty); }
            private set { SetValue(OverlayBrowserProperty, value); }
        }

        public bool ShowToolBar
        {
            get { return (bool) GetValue(ShowToolBarProperty); }
            set { SetValue(ShowToolBarProperty, value); }
        }

        public string UrlSource
        {
            get { return (string) GetValue(UrlSourceProperty); }
            set { SetValue(UrlSourceProperty, value); }
        }

        #endregion

        //-----------------------------------------------------------------------------------------------------
        #region Public Events

        public event EventHandler IsLoading;
        /// <summary>
        /// Raised at the end of the browser's load-completed handling, after the address sync and
        /// scroll script.
        /// </summary>
        public event EventHandler LoadCompleted;

        protected virtual void OnLoadCompleted()
        {
            LoadCompleted?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        //-----------------------------------------------------------------------------------------------------
        #region Fields

        private string _internalHtmlSource;
        /// <summary>
        /// Last address pushed into the browser; compared with the browser's own address to skip
        /// repeats.
        /// </summary>
        private string _internalUrlSource;
        /// <summary>
        /// Field copy of the dependency property; reset to false whenever the browser is disposed,
        /// which lets OnGotFocus rely on a browser existing when it is true.
        /// </summary>
        private bool _isBrowserLoadCompleted;
        /// <summary>
        /// Re-entrancy guard: while true, both source change callbacks and the hyperlink mode
        /// callback return at once, so writing one source from inside another's update does not
        /// trigger a second navigation.
        /// </summary>
        private bool _isUpdatingSource;
        /// <summary>
        /// Counts scheduled retries of HtmlSource changes only; UrlSource retries are not counted.
        /// </summary>
        private int _updatingSourceAttempts;
        /// <summary>
        /// Only created when the dependency check fails; shows ErrorMessage in the overlay.
        /// </summary>
        private TextBlock _textBlockErrorMessage;
        private TextBox _textBoxUrlSource;

        #endregion

        //-----------------------------------------------------------------------------------------------------
        #region Constructors

        public IxledorWebBrowser()
        {
            // The browser's AllowDrop is bound to this value in InitialiseBrowser, so drops reach
            // the browser by default.
            AllowDrop = true;
            OverlayBrowser = new IxledorOverlayControl();

            // The overlay hosts the browser, so hiding this control hides the browser too.
            BindingOperations.SetBinding(OverlayBrowser, VisibilityProperty, new Binding("Visibility") { Source = this });

            // In the designer no handlers are attached, so Loaded never builds a browser.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            // Without CefSharp the control only ever shows the error text; no lifecycle handlers
            // are attached, so no browser is made.
            if (CefSharpAssemblyLoader.IsDependencyCheckFailed)
            {
                _textBlockErrorMessage = new TextBlock
                {
                    Foreground = new SolidColorBrush(ResourceKeys.IxledorColours.MetalGrey),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(20.0),
                    TextAlignment = TextAlignment.Center,
                    TextWrapping = TextWrapping.Wrap,
                    VerticalAlignment = VerticalAlignment.Center,
                    Width = 420
                };

                BindingOperations.SetBinding(_textBlockErrorMessage, TextBlock.TextProperty, new Binding("ErrorMessage") { Source = this });

                OverlayBrowser.Child = _textBlockErrorMessage;
                return;
            }

            // These handlers create, rebuild and dispose the browser; Dispose detaches them again.
            DataContextChanged += OnDataContextChanged;
            Dispatcher.ShutdownStarted += OnDispatcherShutdownStarted;
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        ~IxledorWebBrowser()
        {
            // Dispose returns early when no browser exists, so the finalizer does nothing then.
            Dispose();
        }

        #endregion

        //-----------------------------------------------------------------------------------------------------
        #region Public Methods

        /// <summary>
        /// Dispose of the browser.
        /// You only need to call Dispose if you want to close the browser permanently,
        /// the browser control can also be unloaded again when no longer in use.
        /// The finalizer calls Dispose.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // With no browser, as after Unloaded, nothing is undone here: handlers stay
                // attached and finalization is not suppressed.
                if (ChromiumWebBrowser == null)
                    return;

                DisposeChromiumWebBrowser();

                DataContextChanged -= OnDataContextChanged;
                Dispatcher.ShutdownStarted -= OnDispatcherShutdownStarted;
                Loaded -= OnLoaded;
                Unloaded -= OnUnloaded;

                // Reached only when a browser existed and was disposed.
                GC.SuppressFinalize(this); //  Finalizer calls Dispose, therefore already called if we are here.
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so Dispose never throws to its caller.
                Log.Exception(ex);
            }
        }

        /// <summary>
        /// Executes the string asynchronously.
        /// </summary>
        /// <param name="script">The script.</param>
        public void ExecuteScriptAsync(string script)
        {
            // Requires a browser: between Unloaded and the next Loaded the field is null and this
            // throws.
            ChromiumWebBrowser.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Will execute the function on the global window object
        /// Supports <see cref="T:System.String"/>, <see cref="T:System.Int32"/>, <see cref="T:System.Double"/>,
        /// <see cref="T:System.Boolean"/>, <see cref="T:System.DateTime"/> and <see langword="null"/>
        /// The arguements are transformed into their javascript representation and then executed
        /// </summary>
        /// <param name="scriptName">name of the function to be called</param>
        /// <param name="args">optional arguements</param>
        public void ExecuteScriptAsync(string scriptName, params object[] args)
        {
            ChromiumWebBrowser.ExecuteScriptAsync(scriptName, args);
        }

        /// <summary>
        /// Executes the string asynchronously.
        /// </summary>
        /// <param name="script">The script.</param>
        /// <returns>The responses.</returns>
        public async Task<IxledorJavascriptResponse> EvaluateScriptAsync(string script)
        {
            try
            {
                // Any exception, including a null browser, is turned into a failed response whose
                // Message holds the exception text, so this overload's task does not fault.
                return new IxledorJavascriptResponse(await ChromiumWebBrowser.EvaluateScriptAsync(script));
            }
            catch (Exception e)
            {
                return new IxledorJavascriptResponse(new JavascriptResponse
                {
                    Success = false,
                    Message = e.ToString()
                });
            }
        }

        /// <summary>
        /// Will execute the function on the global window object
        /// Supports <see cref="T:System.String"/>, <see cref="T:System.Int32"/>, <see cref="T:System.Double"/>,
        /// <see cref="T:System.Boolean"/>, <see cref="T:System.DateTime"/> and <see langword="null"/>
        /// The arguements are transformed into their javascript representation and then executed
        /// </summary>
        /// <param name="scriptName">name of the function to be called</param>
        /// <param name="args">The args.</param>
        /// <returns>The response.</returns>
        public async Task<IxledorJavascriptResponse> EvaluateScriptAsync(string scriptName, params object[] args)
        {
            // Unlike the single-string overload, exceptions are not caught here and surface
            // through the returned task.
            return new IxledorJavascriptResponse(await ChromiumWebBrowser.EvaluateScriptAsync(scriptName, args));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The address box is optional; a missing or differently typed part leaves it null, and
            // every use checks for that.
            _textBoxUrlSource = GetTemplateChild(TextBoxUrlSourceName) as TextBox;

            if (_textBoxUrlSource == null)
                return;

            // The handlers are attached each time a template is applied and the part is found.
            _textBoxUrlSource.GotFocus += OnTextBoxUrlSourceGotFocus;
            _textBoxUrlSource.KeyUp += OnTextBoxUrlSourceKeyUp;
        }

        #endregion

        //-----------------------------------------------------------------------------------------------------
        #region Protected Methods

        protected void DisposeChromiumWebBrowser()
        {
            lock (this)
            {
                // Reset before the null check so the flag is false after any call, even when no
                // browser existed.
                IsBrowserLoadCompleted = false;

                if (ChromiumWebBrowser == null)
                    return;

                // The subclass hook runs while the browser is still usable and its handlers are
                // still attached.
                OnDisposeChromiumWebBrowser();

                ChromiumWebBrowser.Drop -= OnChromiumWebBrowserDrop;
                ChromiumWebBrowser.GotFocus -= OnChromiumWebBrowserGotFocus;
                ChromiumWebBrowser.LoadCompleted -= OnChromiumWebBrowserLoadCompleted;
                ChromiumWebBrowser.LostFocus -= OnChromiumWebBrowserLostFocus;
                ChromiumWebBrowser.PreviewKeyUp -= OnChromiumWebBrowserPreviewKeyUp;

                ChromiumWebBrowser.Dispose();
                // Cleared so every null check elsewhere sees that no browser exists until
                // InitialiseBrowser runs again.
                ChromiumWebBrowser = null;

                GC.Collect();
            }
        }

        protected virtual void OnDisposeChromiumWebBrowser()
        {
        }

        #endregion

        //-----------------------------------------------------------------------------------------------------
        #region Private and Internal Methods
        
        private static object CoerceHtmlSourceCallback(DependencyObject d, object baseValue)
        {
            // A non-string value would throw here; the property is typed as string so only strings
            // or null arrive.
            var html = (string)baseValue;

            if (html == null)
                return html;

            // A full document is kept as is, for example "<HTML><body>x</body></HTML>" matches
            // case-insensitively; a fragment such as "<p>Hi</p>" is passed to WebCssStyle to get
            // the default font and CSS.
            if (html.StartsWith("<html>", StringComparison.InvariantCultureIgnoreCase))
                return html;

            return WebCssStyle.GetHtmlWithDefaultFontAndCssStyle(html);
        }

        /// <summary>
        /// Null before Loaded, after Unloaded and after Dispose; many members use it without a
        /// check and so need a live browser.
        /// </summary>
        internal IxledorChromiumWebBrowser ChromiumWebBrowser;

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Each Loaded builds a browser if none exists, which undoes the dispose done on
            // Unloaded.
            InitialiseBrowser();
        }

        private static bool GetIsInDesignModeOrDependencyCheckFailed(DependencyObject element) => CefSharpAssemblyLoader.IsDependencyCheckFailed || DesignerProperties.GetIsInDesignMode(element);

        private void InitialiseBrowser()
        {
            // The same check as the change callbacks, so design mode and a failed dependency check
            // never create a browser.
            if (GetIsInDesignModeOrDependencyCheckFailed(this))
                return;

            // A browser that already exists is kept; only DisposeChromiumWebBrowser clears the way
            // for a new one.
            if (ChromiumWebBrowser != null)
                return;

            lock (this)
            {
                // The new browser shows nothing yet, so the stored sources are cleared to keep the
                // setters from skipping a value equal to one pushed into the old browser.
                ResetInternalSources();

                // The delegate lets the browser read IsDeveloperMode each time rather than a copy
                // taken now.
                ChromiumWebBrowser = new IxledorChromiumWebBrowser(this, () => IsDeveloperMode)
                {
                    BrowserSettings = new BrowserSettings(false),
                    HyperlinkMode = HyperlinkMode
                };

                BackCommand = ChromiumWebBrowser.BackCommand;
                ForwardCommand = ChromiumWebBrowser.ForwardCommand;
                ReloadCommand = ChromiumWebBrowser.ReloadCommand;

                RenderOptions.SetBitmapScalingMode(ChromiumWebBrowser, BitmapScalingMode.NearestNeighbor);

                ChromiumWebBrowser.Drop += OnChromiumWebBrowserDrop;
                ChromiumWebBrowser.GotFocus += OnChromiumWebBrowserGotFocus;
                ChromiumWebBrowser.LoadCompleted += OnChromiumWebBrowserLoadCompleted;
                ChromiumWebBrowser.LostFocus += OnChromiumWebBrowserLostFocus;
                ChromiumWebBrowser.PreviewKeyUp += OnChromiumWebBrowserPreviewKeyUp;

                // Placing the browser in the overlay replaces any previous child.
                OverlayBrowser.Child = ChromiumWebBrowser;

                BindingOperations.SetBinding(ChromiumWebBrowser, AllowDropProperty, new Binding
                {
                    Path = new PropertyPath(AllowDropProperty),
                    Source = this
                });

                // The browser's zoom level follows the ZoomFactor value held on the browser
                // itself, turned into a level by the converter.
                BindingOperations.SetBinding(ChromiumWebBrowser, CefSharp.Wpf.ChromiumWebBrowser.ZoomLevelProperty, new Binding
                {
                    Converter = new ZoomFactorToZoomLevelConverter(),
                    Path = new PropertyPath(IxledorOverlayControl.ZoomFactorProperty),
                    Source = ChromiumWebBrowser
                });
            }

            // Runs after the lock, once the browser is hooked up and placed in the overlay.
            OnChromiumWebBrowserInitialised();
        }
        
       // Due to XAMLisms like: <MyControl...
       //    <MyControl.Background>
       //       <WebBrowser UrlSource="..." />
       //    </MyControl.Background> ...
        // This control is being created during Initialize and we can no longer easily
        // check whether running in designer or not from within the CTOR.
        private static void OnHtmlSourceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // The static callback can run for any instance, so the design-mode and dependency
            // checks are done here per element.
            if (GetIsInDesignModeOrDependencyCheckFailed(o))
                return;

            var control = (IxledorWebBrowser) o;

            // A null set before the control is loaded has nothing to clear and is ignored.
            if (control.IsLoaded == false && e.NewValue == null)
                return;

            // Returns while a source update is running, such as OnUrlSourceChanged setting
            // HtmlSource to null.
            if (control._isUpdatingSource)
                return;

            if (control.ChromiumWebBrowser == null || control.ChromiumWebBrowser.IsBrowserInitialized == false)
            {
                // A dropped change is not lost for good: ReapplySource shows HtmlSource once the
                // browser is initialised.
                if (control._updatingSourceAttempts > MaxUpdatingSourceAttempts)
                {
                    control._updatingSourceAttempts = 0;
                    return;
                }

                control._updatingSourceAttempts++;

                // The wait runs on a pool thread and the retry goes back to the dispatcher; the
                // retry reads control.HtmlSource again, so the latest value is used rather than
                // the one in e.
                Task.Run(() =>
                {
                    Thread.Sleep(WaitForBrowserInitialized);
                    // If the dispatcher is gone the retry is silently skipped.
                    control.Dispatcher?.BeginInvoke(new Action(() => OnHtmlSourceChanged(o, e)));
                });

                return;
            }

            control._isUpdatingSource = true;

            // Order matters. UrlSource becomes about:blank under the guard, so the browser does
            // not navigate; then the HTML loads against the dummy URL. The counter resets after a
            // load, as it does when a change is dropped.
            control.ResetInternalSources();
            control.UrlSource = AboutBlank;
            control.InternalHtmlSource = control.HtmlSource;
            // Reset here, as at the drop, so later changes get the full six retries.
            control._updatingSourceAttempts = 0;

            control._isUpdatingSource = false;
        }

        private static void OnHyperlinkModePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if (GetIsInDesignModeOrDependencyCheckFailed(o))
                return;

            var control = (IxledorWebBrowser)o;

            // No browser yet means InitialiseBrowser will copy the current mode; during a source
            // update the change is skipped.
            if (control._isUpdatingSource || control.ChromiumWebBrowser == null)
                return;

            control.ChromiumWebBrowser.HyperlinkMode = control.HyperlinkMode;
        }

        private void OnTextBoxUrlSourceGotFocus(object sender, RoutedEventArgs e)
        {
            // Queued so the selection is made after the focus change finishes, rather than inside
            // it.
            Dispatcher.BeginInvoke(new Action(() => _textBoxUrlSource.SelectAll()));
        }

        private void OnTextBoxUrlSourceKeyUp(object sender, KeyEventArgs e)
        {
            // Escape restores the box to the current UrlSource without navigating.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                _textBoxUrlSource.Text = UrlSource;
                return;
            }

            if (e.Key != Key.Return && e.Key != Key.Return)
                return;

            e.Handled = true;
            // Trimmed so surrounding spaces do not turn an address into a search.
            var url = _textBoxUrlSource.Text.Trim();

            // Typing about:blank does not navigate; the box is restored to the current UrlSource
            // instead.
            if (url == AboutBlank)
            {
                _textBoxUrlSource.Text = UrlSource;
                return;
            }

            if (url.StartsWith("http://") == false && url.StartsWith("https://") == false)
            {
                if (url.Trim(new[] {'.'}).Contains(".") && url.Contains(" ") == false)
                    url = "http://" + url;
                else
                    url = string.Format(GoogleSearchTemplate, url.UrlEncode());
            }

            // Setting UrlSource runs OnUrlSourceChanged, which does the navigation.
            if (UrlSource != url)
                UrlSource = url;
        }

        private static void OnUrlSourceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if (GetIsInDesignModeOrDependencyCheckFailed(o))
                return;

            var control = (IxledorWebBrowser)o;

            // Skipped while another update, or the load-completed sync of the real address, is
            // writing UrlSource.
            if (control._isUpdatingSource)
                return;

            // Unlike the HTML path, no attempt counter is kept here: the change is retried every
            // 50 ms until the browser is initialised.
            if (control.ChromiumWebBrowser == null || control.ChromiumWebBrowser.IsBrowserInitialized == false)
            {
                Task.Run(() =>
                {
                    Thread.Sleep(WaitForBrowserInitialized);
                    control.Dispatcher?.BeginInvoke(new Action(() => OnUrlSourceChanged(o, e)));
                });

                return;
            }

            // Setting HtmlSource to null under the guard makes OnHtmlSourceChanged return early,
            // so only the address load happens.
            control._isUpdatingSource = true;

            control.ResetInternalSources();
            control.HtmlSource = null;
            // UrlSource is read again here, so a retried change applies the latest address.
            control.InternalUrlSource = control.UrlSource;

            if (control._textBoxUrlSource != null)
                control._textBoxUrlSource.Text = control.UrlSource;

            control._isUpdatingSource = false;
        }

        // Called by the browser once it is initialised, so HTML set before then, or dropped after
        // the retries, is shown, and a browser rebuilt on Loaded or a data context change shows
        // the current HtmlSource or UrlSource again.
        internal void ReapplySource()
        {
            // Called with a browser that is not yet initialised it does nothing.
            if (ChromiumWebBrowser == null || ChromiumWebBrowser.IsBrowserInitialized == false)
                return;

            if (HtmlSource != null)
            {
                // Cleared so this call gets the full set of retries if the browser is not ready
                // again.
                _updatingSourceAttempts = 0;
                // HTML wins over an address when both are set.
                OnHtmlSourceChanged(this, new DependencyPropertyChangedEventArgs(HtmlSourceProperty, null, HtmlSource));
            }
            else if (UrlSource != null)
                OnUrlSourceChanged(this, new DependencyPropertyChangedEventArgs(UrlSourceProperty, null, UrlSource));
        }

        private void ResetInternalSources()
        {
            // Clearing both makes the next value pushed by either setter count as new.
            _internalHtmlSource = null;
            _internalUrlSource = null;
        }

        //  We cannot use the CefSharp.LoadingStateChangedEventArgs.IsLoading
        //  here as it has not fully finish loading pages until subsequently invoked.
        //  That's why we found a way use it again by subscribing it to an ixledor own event.
        protected virtual void OnIsLoading()
        {
            IsLoading?.Invoke(this, EventArgs.Empty);
        }

        protected ScaleTransform GetParentLayoutTransform(FrameworkElement element)
        {
            // Walks up from the element to the nearest ancestor whose LayoutTransform is a
            // ScaleTransform, returning null when there is none.
            var parent = element.FindParent<FrameworkElement>(e => e.LayoutTransform is ScaleTransform);

            if (parent == null)
                return null;

            return parent.LayoutTransform as ScaleTransform;
        }

        private void OnChromiumWebBrowserDrop(object sender, DragEventArgs e)
        {
            // Only drops that allow a link effect are raised again from this control, with the
            // same event data.
            if (e.AllowedEffects.HasFlag(DragDropEffects.Link))
                RaiseEvent(e);
        }

        protected virtual void OnChromiumWebBrowserGotFocus(object sender, RoutedEventArgs e)
        {
            // Written through the dependency property, so a two-way binding sees the change.
            IsBrowserFocused = true;
        }

        protected virtual void OnChromiumWebBrowserInitialised()
        {
        }

        protected void OnChromiumWebBrowserLoadCompleted(object sender, EventArgs e)
        {
            // Syncs the address box with the address the browser actually reached, such as after a
            // redirect or a followed link.
            if (_textBoxUrlSource != null && ChromiumWebBrowser.Address != null)
            {
                // HTML content reports the dummy URL, which the box shows as about:blank; after an
                // HTML load UrlSource is already about:blank, so no further write is needed.
                if (ChromiumWebBrowser.Address == AboutBlankDummyUrl)
                {
                    if (_textBoxUrlSource.Text != AboutBlank)
                        _textBoxUrlSource.Text = AboutBlank;
                }
                else if (_textBoxUrlSource.Text != ChromiumWebBrowser.Address)
                    _textBoxUrlSource.Text = ChromiumWebBrowser.Address;

                if (UrlSource != _textBoxUrlSource.Text)
                {
                    // The guard keeps OnUrlSourceChanged from navigating again to the address just
                    // reached.
                    _isUpdatingSource = true;
                    UrlSource = _textBoxUrlSource.Text;
                    _isUpdatingSource = false;
                }
            }

            IsBrowserLoadCompleted = true;

            // The scroll style script is skipped for HTML content, which sets UrlSource to
            // about:blank.
            if (UrlSource != AboutBlank)
                ExecuteScriptAsync(WebCssStyle.GetScrollStyleByJavaScript());

            OnLoadCompleted();

            if (IsAutoBrowserFocus == false)
                return;

            // Focus state is captured before the browser takes focus, so it can be given back.
            var isFocused = IsFocused;
            var prevFocusedElement = Keyboard.FocusedElement;

            SetBrowserFocus();

            // If this control had focus, or nothing had keyboard focus, the browser keeps it.
            if (isFocused || prevFocusedElement == null)
                return;

            // Otherwise focus goes back to the element that held it once the dispatcher is idle,
            // so a load does not take focus away from, for example, the address box.
            Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() => prevFocusedElement.Focus()));
        }

        protected virtual void OnChromiumWebBrowserLostFocus(object sender, RoutedEventArgs e)
        {
            IsBrowserFocused = false;
        }

        protected virtual void OnChromiumWebBrowserPreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+F12 flips developer mode and marks the key handled so the page does not
            // receive it.
            if (e.Key == Key.F12 && Keyboard.Modifiers.HasFlag(ModifierKeys.Control) && Keyboard.Modifiers.HasFlag(ModifierKeys.Shift))
            {
                IsDeveloperMode = !IsDeveloperMode;
                e.Handled = true;
            }
        }
        
        protected virtual void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Acts when the data context becomes null or replaces an earlier one; the first
            // assignment from null leaves the browser as is.
            if (DataContext == null || e.OldValue != null)
            {
                // While a visible browser is still loading, the rebuild waits and retries every 50
                // ms until the load completes or the control is hidden.
                if (IsBrowserLoadCompleted == false && IsVisible)
                {
                    Task.Run(() =>
                    {
                        Thread.Sleep(WaitForBrowserInitialized);

                        // Invoke blocks the pool thread until the retry has run on the dispatcher.
                        Dispatcher.Invoke(() => OnDataContextChanged(sender, e));
                    });

                    return;
                }

                // The rebuilt browser starts empty; ReapplySource brings back the current source
                // once it is initialised.
                DisposeChromiumWebBrowser();
                InitialiseBrowser();
            }
        }

        protected virtual void OnDispatcherShutdownStarted(object sender, EventArgs e)
        {
            // Removed from the overlay first so the disposed browser is no longer in the visual
            // tree.
            OverlayBrowser.Child = null;

            Dispose();
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            // IsBrowserLoadCompleted is true only while a browser exists, since disposing resets
            // it.
            if (IsBrowserLoadCompleted)
                SetBrowserFocus();
        }

        protected virtual void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Detached before disposal; the next Loaded builds a new browser in the same overlay.
            OverlayBrowser.Child = null;

            DisposeChromiumWebBrowser();
        }

        protected virtual void SetBrowserFocus()
        {
            // Requires a browser; called after a completed load and from OnGotFocus.
            ChromiumWebBrowser.Focus();
        }

        #endregion
    }
}
