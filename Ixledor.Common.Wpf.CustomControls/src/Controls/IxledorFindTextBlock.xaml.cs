/*
 * Provides a search box that shows a prompt label and a clear button around an inner text box,
 * TxtText. The constructor wires TxtText's text and focus events to CheckLabelVisibility, so both
 * elements follow the current text and focus. Ctrl+Delete empties the text, and callers can
 * observe keystrokes through TextKeyDown. Dependency properties carry the text, prompt name,
 * image, border thickness and clear option for binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using Ixledor.Common.Wpf.CustomControls.Helpers.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public partial class IxledorFindTextBlock
	{
		/// <summary>
		/// Plain delegate field rather than an event; it gets every preview key press with TxtText
		/// as sender.
		/// </summary>
		public System.Windows.Input.KeyEventHandler TextKeyDown;
		
		public IxledorFindTextBlock()
		{
			this.InitializeComponent();
			TxtText.TextChanged += TextBoxOnTextChanged;
			TxtText.GotFocus += OnTextFocusChanged;
			TxtText.LostFocus += OnTextFocusChanged;
			TxtText.PreviewKeyDown += TextBoxOnPreviewKeyDown;
			// Sets the initial visibility, since no text or focus event has fired yet.
			CheckLabelVisibility();
		}
		/// <summary>
		/// Clears TxtText on Ctrl+Delete, with either Ctrl key held.
		/// </summary>
		private void TextBoxOnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs args)
		{
			// Runs before the Ctrl+Delete check, so handlers also see the keystroke that clears
			// the text.
			this.TextKeyDown?.Invoke(this.TxtText, args);

			if (args.Key != Key.Delete)
			{
				return;
			}
			if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl))
			{
				return;
			}
			// Raises TextChanged, which updates visibility through CheckLabelVisibility.
			TxtText.Text = "";
			// Marks the key handled so the text box does not also apply the Delete.
			args.Handled = true;
		}
		private void OnTextFocusChanged(object sender, RoutedEventArgs e)
		{
			CheckLabelVisibility();
		}

		private void TextBoxOnTextChanged(object sender, TextChangedEventArgs e)
		{
			CheckLabelVisibility();
		}
		/// <summary>
		/// Defaults to 1.0.
		/// </summary>
		public static readonly DependencyProperty TheBorderThicknessProperty = DependencyProperty.Register("TheBorderThickness", typeof(double), typeof(IxledorFindTextBlock), new PropertyMetadata(1.0));

		/// <summary>
		/// Binds two-way by default and updates its source on every change.
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
			"Text", typeof(string), typeof(IxledorFindTextBlock),
			new FrameworkPropertyMetadata { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, BindsTwoWayByDefault = true });

		public string Text
		{
			get { return (string)this.GetValue(TextProperty); }
			// SetCurrentValue keeps an existing binding, where SetValue would replace it with a
			// local value.
			set { this.SetCurrentValue(TextProperty, value); }
		}

		public static readonly DependencyProperty FindTextNameProperty = DependencyProperty.Register(
			"FindTextName", typeof(string), typeof(IxledorFindTextBlock),
			new FrameworkPropertyMetadata(string.Empty) { DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, BindsTwoWayByDefault = true });

		public string FindTextName
		{
			get { return (string)this.GetValue(FindTextNameProperty); }
			set { this.SetCurrentValue(FindTextNameProperty, value); }
		}
		public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(ImageSource), typeof(IxledorFindTextBlock), new PropertyMetadata());
		/// <summary>
		/// Defaults to false.
		/// </summary>
		public static readonly DependencyProperty IsClearableProperty = DependencyProperty.Register("IsClearable", typeof(bool), typeof(IxledorFindTextBlock), new FrameworkPropertyMetadata());

		public ImageSource ImageSource
		{
			get { return (ImageSource)this.GetValue(ImageSourceProperty); }
			set { this.SetCurrentValue(ImageSourceProperty, value); }
		}
		public double TheBorderThickness
		{
			get { return (double)this.GetValue(TheBorderThicknessProperty); }
			set { this.SetCurrentValue(TheBorderThicknessProperty, value); }
		}
		public bool IsClearable
		{
			get { return (bool)this.GetValue(IsClearableProperty); }
			set { this.SetCurrentValue(IsClearableProperty, value); }
		}
		private void CheckLabelVisibility()
		{
			// The prompt shows only when the text is empty and unfocused; an empty but focused box
			// hides it. The clear button depends on text alone.
			LblFindLabel.Visibility = string.IsNullOrEmpty(TxtText.Text) && !TxtText.IsFocused ? Visibility.Visible : Visibility.Collapsed;
			ClearButton.Visibility = string.IsNullOrEmpty(TxtText.Text) ? Visibility.Collapsed : Visibility.Visible;
		}
		
		private void OnClearButtonClick(object sender, RoutedEventArgs e)
		{
		    Text = null;
		}
		
		public void SetFocus()
		{
			TxtText.Focus();
		}
		
		public void ScrollToEnd()
		{
            TextBoxHelper.ScrollToEnd(TxtText);
		}
		
	}
}
