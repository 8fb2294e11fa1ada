using System;
using System.Reflection;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using CefSharp;
using CefSharp.Wpf;
using CefSharp.Wpf.Internals;
using Timer = System.Timers.Timer;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	/// <summary>
	///   Implementiert ein Windows Presentation Foundation (WPF)-Steuerelement, 
	///   mit dem HTML-Inhalt, der im Chromium-Browser gehostet wird, in 
	///   einer WPF-Anwendung angezeigt werden kann.
	///   Anwendungen können ChromiumWebBrowser verwenden, um Webinhalte 
	///   anzuzeigen. Darüber hinaus können Entwickler die Navigation 
	///   steuern und das Browserverhalten bei Ereignissen anpassen oder 
	///   mithilfe von JavaScript in Antwort auf Interaktion des Benutzers 
	///   das Layout der Anwendung neuzeichnen.
	/// </summary>
	internal class IxledorChromiumWebBrowser
		: ChromiumWebBrowser
	{
		private readonly FieldInfo _browserFieldInfo;
		private const int TimeForTimer = 100;

		private double _newZoomLevel;
		private double _oldZoomLevel;

		private Timer _timerLoadingStateChanged;
		private Timer _timerZoomLevel;

		/// <summary>
		///   Ausgelöst, nachdem der Ladevorgang beendet wurde.
		/// </summary>
		public event EventHandler LoadCompleted;

		/// <summary>
		///   Löst das Ereignis LoadCompleted aus.
		/// </summary>
		protected virtual void OnLoadCompleted()
		{
			LoadCompleted?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		///   Initialisiert eine neue Instanz der Klasse IxledorChromiumWebBrowser.
		/// </summary>
		/// <param name="ixledorWebBrowser">Das übergeordnete IxledorWebBrowser-Steuerelement.</param>
		/// <param name="isDeveloperMode">Liefert, ob der Entwicklermodus aktiv ist.</param>
		public IxledorChromiumWebBrowser(IxledorWebBrowser ixledorWebBrowser, Func<bool> isDeveloperMode)
		{
			IxledorWebBrowser = ixledorWebBrowser;

			// Reads CefSharp's private "browser" field by reflection; if that field is not found,
			// the FieldInfo is null and Browser stays null, so key forwarding and focus events do
			// nothing.
			_browserFieldInfo = typeof(ChromiumWebBrowser).GetField("browser", BindingFlags.Instance | BindingFlags.NonPublic);
			LifeSpanHandler = new IxledorChromiumLifespanHandler(this);
			MenuHandler = new IxledorChromiumMenuHandler(this, isDeveloperMode);
			RequestHandler = new IxledorChromiumRequestHandler(this);

			// Both timers debounce on a 100 ms interval; each restart pushes the elapsed callback
			// back, so only the last event in a burst is handled.
			_timerLoadingStateChanged = new Timer(TimeForTimer);
			_timerLoadingStateChanged.Elapsed += OnTimerLoadingStateChangedElapsed;

			_timerZoomLevel = new Timer(TimeForTimer);
			_timerZoomLevel.Elapsed += OnTimerZoomLevelElapsed;

			LoadingStateChanged += OnLoadingStateChanged;
		}

		/// <summary>
		///   Ruft die Browserinformationen ab.
		/// </summary>
		internal IBrowser Browser
		{
			get;
			private set;
		}

		/// <summary>
		///   Ruft die IxledorWebBrowser-Instanz ab.
		/// </summary>
		public IxledorWebBrowser IxledorWebBrowser
		{
			get;
		}

		/// <summary>
		///   Ruft die HyperlinkMode-Einstellung des Webbrowser-Steuerelements ab bzw. legt diese fest.
		///   Diese Einstellung definiert, wie Hyperlinks im Webbrowser behandelt werden.
		/// </summary>
		public HyperlinkMode HyperlinkMode { get; set; }

		/// <summary>
		///   Ruft einen Wert ab, der angibt, ob sich die URI der Webseite geändert hat.
		/// </summary>
		public bool IsAddressChanged
		{
			get;
			private set;
		}

		/// <summary>
		///   Räumt alle von Classen verwendeten Ressourcen auf.
		/// </summary>
		/// <param name="isDisposing">True wenn explizit entsorgt, sonst falsch.</param>
		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				Browser = null;
			}

			base.Dispose(isDisposing);
		}

		/// <summary>
		///   Wordet aufgerufen wenn der Browser vorbereitet bzw. entsorgt wird.
		/// </summary>
		/// <param name="oldValue">Vorheriger Wert.</param>
		/// <param name="newValue">Aktueller Wert.</param>
		protected override void OnIsBrowserInitializedChanged(bool oldValue, bool newValue)
		{
			// Runs on both initialization and teardown, so Browser is refreshed to the current
			// field value, including null after disposal.
			Browser = (IBrowser) _browserFieldInfo?.GetValue(this);

			if (newValue)
				Dispatcher.BeginInvoke(new Action(IxledorWebBrowser.ReapplySource));
		}

		/// <summary>
		///   Der Status des Browsers hat sich geändert.
		/// </summary>
		/// <param name="sender">Die Auslöserinstanz.</param>
		/// <param name="e">Das Ereignis.</param>
		private void OnLoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
		{
			// Only the transition to not-loading restarts the timer; Stop then Start resets the
			// 100 ms countdown, so several quick finishes within 100 ms produce one callback.
			if (!e.IsLoading)
			{
				_timerLoadingStateChanged.Stop();
				_timerLoadingStateChanged.Start();
			}
		}

		/// <summary>
		///   Überschreibt die OnPreviewKeyDown-Methode.
		/// </summary>
		/// <param name="e">Die Instanz EventArgs, die die Ereignisdaten enthält.</param>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			if (!e.Handled)
			{
				OnPreviewKey(e);
			}

			base.OnPreviewKeyDown(e);
		}

		/// <summary>
		///   Überschreibt die OnPreviewKeyUp-Methode.
		/// </summary>
		/// <param name="e">Die Instanz EventArgs, die die Ereignisdaten enthält.</param>
		protected override void OnPreviewKeyUp(KeyEventArgs e)
		{
			if (!e.Handled)
			{
				OnPreviewKey(e);
			}

			base.OnPreviewKeyUp(e);
		}

		/// <summary>
		///   Der Benutzer hat eine Taste gedrückt bzw. losgelassen.
		/// </summary>
		/// <param name="e">Parameter der Ereignisklasse.</param>
		private void OnPreviewKey(KeyEventArgs e)
		{
			// These keys are sent straight to the browser host instead of being left to WPF, where
			// they would otherwise move focus or be consumed before the page sees them.
			if (e.Key == Key.Tab || e.Key == Key.Home || e.Key == Key.End || e.Key == Key.Up ||
				e.Key == Key.Down || e.Key == Key.Left || e.Key == Key.Right ||
				(e.Key == Key.A && Keyboard.Modifiers == ModifierKeys.Control) || e.Key == Key.Back)
			{
				CefEventFlags modifiers = e.GetModifiers();
				// 0x100 and 0x101 are the Windows key-down and key-up message codes that
				// SendKeyEvent expects as its type.
				int type = e.IsDown ? 0x100 : 0x101;
				int vKey = KeyInterop.VirtualKeyFromKey(e.Key);

				if (Browser != null)
				{
					Browser.GetHost().SendKeyEvent(type, vKey, (int) modifiers);
					// Marked handled only after sending, so while Browser is null the key stays
					// with normal WPF handling.
					e.Handled = true;
				}
			}
		}

		/// <summary>
		///   Überschreiben der OnPropertyChanged-Methode.
		/// </summary>
		/// <param name="e">Parameter der Ereignisklasse.</param>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			// Any Address change marks a pending navigation, so LoadCompleted fires once for it
			// after the next debounced load finish.
			if (e.Property == ChromiumWebBrowser.AddressProperty)
			{
				IsAddressChanged = true;
			}

			base.OnPropertyChanged(e);
		}

		/// <summary>
		///   Abgelaufener Timer.
		/// </summary>
		/// <param name="sender">Ereignisquelle.</param>
		/// <param name="elapsedEventArgs">Ereignisargumente.</param>
		private void OnTimerLoadingStateChangedElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
		{
			// System.Timers.Timer raises Elapsed on a thread-pool thread, so the work is
			// marshalled to the UI thread with Dispatcher.Invoke.
			_timerLoadingStateChanged.Stop();

			Dispatcher?.Invoke(() =>
			                   {
				                   UpdateZoomLevel();

				                   if (IsAddressChanged)
				                   {
					                   OnLoadCompleted();
					                   // Reset after raising the event so that a later load finish
					                   // without an address change does not raise LoadCompleted
					                   // again.
					                   IsAddressChanged = false;
				                   }
			                   });
		}

		/// <summary>
		///   Der Zoomlevel-Timer ist abgelaufen.
		/// </summary>
		/// <param name="sender">Das Objekt mit dem Ereignis.</param>
		/// <param name="e">Das Ereignis.</param>
		private void OnTimerZoomLevelElapsed(object sender, ElapsedEventArgs e)
		{
			_timerZoomLevel.Stop();

			Dispatcher.Invoke(() =>
			                  {
				                  var browser = GetBrowser();

				                  if (browser != null && browser.HasDocument)
				                  {
					                  UpdateZoomLevel();
				                  }
			                  });
		}

		/// <summary>
		///   Wordet aufgerufen wenn der Zoomfaktor sich ändert.
		/// </summary>
		/// <param name="oldValue">Alter Zoom-Wert.</param>
		/// <param name="newValue">Neuer Zoom-Wert.</param>
		protected override void OnZoomLevelChanged(double oldValue, double newValue)
		{
			// Without a document the zoom change is only recorded; UpdateZoomLevel after the next
			// load finish applies the stored values instead.
			if (GetBrowser() != null && GetBrowser().HasDocument)
			{
				_timerZoomLevel.Stop();
				_timerZoomLevel.Start();
			}
			// Always stored, so the latest old and new values are the ones replayed once a timer
			// fires, even if the timer was not started here.
			_oldZoomLevel = oldValue;
			_newZoomLevel = newValue;
		}

		/// <summary>
		///   Sendet einen Fokus-Gewinn- bzw. Fokus-Verlust-Befehl an den Browser.
		/// </summary>
		/// <param name="setFocus">True wenn der Browserfokus gewonnen wird, sonst false.</param>
		protected internal void SendFocusEvent(bool setFocus)
		{
			Browser?.GetHost().SendFocusEvent(setFocus);
		}

		/// <summary>
		///   Versuchen zu erzwingen, dass der Browser seine Messungen kennt oder euers Zoomlevels ändert.
		///   Hack mit Timern darum es outofsync ist
		///   siehe  https://bitbucket.org/chromiumembedded/cef/issues/1488/calls-to-the-instance-method-getbrowser
		/// </summary>
		private void UpdateZoomLevel()
		{
			// The timer callback can arrive after disposal; calling the base handler then would
			// act on a browser that has been torn down.
			if (IsDisposed)
			{
				return;
			}

			// Replays the base zoom handling with the stored values after the debounce, bypassing
			// this override so no new timer is started.
			base.OnZoomLevelChanged(_oldZoomLevel, _newZoomLevel);
		}
	}
}
