using Ixledor.Common.Wpf.CustomControls.Helpers.Visuals;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	/// <summary>Represents a highlighted item that will automatically display this in a
	/// <see cref="IxledorHighlightTextBox"/></summary>
	public class IxledorHighlightItem : INotifyPropertyChanged
	{
		#region Fields

		/// <summary>
		/// Colours are kept as packed ints. The brushes built from them are held only weakly and
		/// are rebuilt whenever they have been collected.
		/// </summary>
		private int? _backgroundFromRgb;
		private ICommand _doubleClickCommand;
		private int? _foregroundFromRgb;
		private string _groupName;
		private Regex _regexItem;
		private object _tag;
		private string _text;
		private WeakReference _weakReferenceBackground;
		private WeakReference _weakReferenceParent;
		private WeakReference _weakReferenceForeground;
		#endregion

		#region Events

		/// <summary>Property changed event</summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Constructor</summary>
		public IxledorHighlightItem()
		{
		}

		/// <summary>Constructor</summary>
		public IxledorHighlightItem(string text)
		{
			Text = text;
		}
		#endregion

		#region Properties

		/// <summary>Background of the text being highlighted</summary>
		internal Brush Background
		{
			get { return GetWeakReference(ref _weakReferenceBackground, ref _backgroundFromRgb); }
		}

		/// <summary>Foreground of the text being highlighted</summary>
		internal Brush Foreground
		{
			get
			{
				return GetWeakReference(ref _weakReferenceForeground, ref _foregroundFromRgb);
			}
		}

		/// <summary>Parent</summary>
		internal IxledorHighlightTextBox Parent
		{
			get
			{
				// The text box is held weakly, so this item never keeps it alive. The getter
				// returns null once it has been collected.
				if (_weakReferenceParent == null || !_weakReferenceParent.IsAlive)
					return null;

				return _weakReferenceParent.Target as IxledorHighlightTextBox;
			}
			set { _weakReferenceParent = new WeakReference(value); }
		}

		/// <summary>The background for this item. This has to be set using RGB because
		/// brushes can't be shared over threads. This way a new brush is created in the thread required.
		/// Make sure to set this before the ItemsSource is set in the textbox for this item.</summary>
		public int? BackgroundFromRgb
		{
			set
			{
				if (_backgroundFromRgb == value)
					return;

				_backgroundFromRgb = value;
				// Dropping the cached brush makes the next Background read build one from the new
				// colour.
				_weakReferenceBackground = null;
				OnPropertyChanged();
			}
			get { return _backgroundFromRgb; }
		}

		/// <summary>Character casing of this highlight item.
		/// This will convert the matched text into this character case when matched</summary>
		public CharacterCasing CharacterCasing { get; set; }

		/// <summary>The command to fire when this item is double clicked</summary>
		public ICommand DoubleClickCommand
		{
			get { return _doubleClickCommand; }
			set
			{
				if (_doubleClickCommand == value)
					return;

				_doubleClickCommand = value;
				OnPropertyChanged();
			}
		}

		/// <summary>The foreground for this item. This has to be set using RGB because
		/// brushes can't be shared over threads. This way a new brush is created in the thread required.
		/// Make sure to set this before the ItemsSource is set in the textbox for this item.</summary>
		public int? ForegroundFromRgb
		{
			set
			{
				if (_foregroundFromRgb == value)
					return;

				_foregroundFromRgb = value;
				_weakReferenceForeground = null;
				OnPropertyChanged();
			}
			get { return _foregroundFromRgb; }
		}

		/// <summary>Can be used to group highlight items</summary>
		public string GroupName
		{
			set
			{
				if (_groupName == value)
					return;

				_groupName = value;
				OnPropertyChanged();
			}
			get { return _groupName; }
		}

		/// <summary>Regex item</summary>
		public Regex RegexItem
		{
			get { return _regexItem; }
			set
			{
				if (_regexItem == value)
					return;

				// Text is cleared so it no longer describes the pattern. Only the RegexItem change
				// is raised.
				_text = null;
				_regexItem = value;
				OnPropertyChanged();
			}
		}

		/// <summary>A tag value that has no meaning for this class, that you can use for whatever you want</summary>
		public object Tag
		{
			get { return _tag; }
			set
			{
				if (_tag == value)
					return;

				_tag = value;
				OnPropertyChanged();
			}
		}

		/// <summary>Get or set the text to highlight</summary>
		public string Text
		{
			get { return _text; }
			set
			{
				if (_text == value)
					return;
				_text = value;
				// A null value clears RegexItem and raises PropertyChanged.
				if (_text == null)
				{
					_regexItem = null;
					OnPropertyChanged();
					return;
				}

				// Trimming happens after the equality check, so "cat " differs from a stored "cat"
				// and still rebuilds the pattern.
				_text = _text.Trim();
				// This writes _regexItem directly, so no RegexItem change is raised and Text is
				// kept.
				OnTextChanging(_text);
				OnPropertyChanged();
			}
		}
		#endregion

		#region Methods

		#region Private

		/// <summary>
		/// Returns null when no colour is set. The fields are passed by ref so that a newly built
		/// brush is cached back into the caller's field.
		/// </summary>
		private static Brush GetWeakReference(ref WeakReference weakReference, ref int? rgbColour)
		{
			if (weakReference == null && !rgbColour.HasValue)
				return null;

			if (weakReference == null || !weakReference.IsAlive)
			{
				if (!rgbColour.HasValue)
					return null;

				var brush = new SolidColorBrush(ColourHelper.IntToColour(rgbColour.Value));
				weakReference = new WeakReference(brush);
			}

			return weakReference.Target as Brush;
		}

		#endregion

		#region Internal

		/// <summary>When a property changes</summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			var args = new PropertyChangedEventArgs(propertyName);
			PropertyChanged?.Invoke(this, args);
			//pass this message onto the parent, who should handle it
			Parent?.OnIxledorHighlightItemPropertyChanged(args);
		}

		/// <summary>Automatically process the regex once the text has been changed</summary>
		private void OnTextChanging(string text)
		{
			var startPattern = "";
			// Any run of leading or trailing asterisks becomes \S*, letting the match extend
			// through the rest of the non-space run. Inner asterisks are escaped as literals. A
			// lone "*" leaves an empty literal.
			if (text.StartsWith("*"))
			{
				text = text.TrimStart(new[] { '*' });
				startPattern = @"(?:\S)*";
			}

			var endPattern = "";
			if (text.EndsWith("*"))
			{
				text = text.TrimEnd(new[] { '*' });
				endPattern = @"(?:\S)*";
			}

			//(^|(?<=\W))stringto match($|(?=\W))
			var search = string.Format(@"(^|(?<=\W)){0}{1}{2}($|(?=\W))", startPattern, Regex.Escape(text), endPattern);
			_regexItem = new Regex(search, RegexOptions.IgnoreCase);
		}

		#endregion

		#endregion

	}
}
