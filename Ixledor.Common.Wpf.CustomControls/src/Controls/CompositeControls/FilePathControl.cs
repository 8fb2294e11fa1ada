/*
 * Single-line text box for a path string, mirrored in both directions with the FilePath property.
 * In segment mode, shown in bold, moving the caret selects the path segment around it. The context
 * menu then lists the subfolders of the path up to that segment, and choosing one replaces the
 * rest of the path. Double-clicking, or focusing an empty box, turns segment mode off for ordinary
 * selection; losing focus turns it back on.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ixledor.Common.Wpf.CustomControls.Helpers.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls.CompositeControls
{
	public class FilePathControl:UserControl
	{
		#region Dependency properties

		public static readonly DependencyProperty FilePathProperty = DependencyProperty.Register(
		                                                                                         "FilePath",
		                                                                                         typeof(string),
		                                                                                         typeof(FilePathControl),
		                                                                                         new FrameworkPropertyMetadata(OnFilePathChanged)
		                                                                                         );

		private static void OnFilePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var control = (FilePathControl) d;
			var value = (string) e.NewValue;
			// Skips equal text, so a value that came from TextBoxOnTextChanged is not assigned
			// back to the text box.
			if (!string.Equals(control._textBox.Text, value))
				control._textBox.Text = value;

		}

		public string FilePath
		{
			get { return (string) GetValue(FilePathProperty); }
			set
			{
				SetValue(FilePathProperty, value);
				if (!string.Equals(_textBox.Text, value))
					_textBox.Text = value;
			}
		}
		#endregion

		private readonly IxledorTextBox _textBox;
		private readonly ContextMenu _contextMenu;
		/// <summary>
		/// When true, selection changes snap to a path segment and rebuild the context menu; when
		/// false, selection is left as the user makes it.
		/// </summary>
		private bool _isFolderSelectable = true;

		public FilePathControl()
		{
			_contextMenu = new ContextMenu();

			_textBox = new IxledorTextBox();
			_textBox.BorderThickness = new Thickness(1);
			SetFolderSelectableState(true);

			_textBox.ContextMenu = _contextMenu;
			_textBox.LostFocus += TextBoxOnLostFocus;
			_textBox.GotFocus += TextBoxOnGotFocus;
			_textBox.MouseDoubleClick += TextBoxOnMouseDoubleClick;
			_textBox.SelectionChanged += TextBoxOnSelectionChanged;
			_textBox.TextChanged += TextBoxOnTextChanged;
			AddChild(_textBox);
		}

		private void TextBoxOnMouseDoubleClick(object sender, MouseButtonEventArgs mouseButtonEventArgs)
		{
			// Segment mode is turned off before the selection changes, so
			// TextBoxOnSelectionChanged does not narrow this select-all to one segment.
			SetFolderSelectableState(false);
			_textBox.SelectionStart = 0;
			_textBox.SelectionLength = _textBox.Text.Length;
		}

		private void SetFolderSelectableState(bool isFolderSelectable)
		{
			_isFolderSelectable = isFolderSelectable;
			_textBox.FontWeight = isFolderSelectable?FontWeights.Bold:FontWeights.Normal;
		}

		private void TextBoxOnGotFocus(object sender, RoutedEventArgs routedEventArgs)
		{
			// An empty box, or a caret beyond the text, gets select-all with segment mode off; any
			// other focus turns segment mode on.
			if (   (!string.IsNullOrEmpty(_textBox.Text)?_textBox.Text.Length:0) <= 0 || _textBox.SelectionStart > _textBox.Text.Length)
			{
				SetFolderSelectableState(false);
				_textBox.SelectionStart = 0;
				_textBox.SelectionLength = _textBox.Text.Length;
			}
			else
			{
				SetFolderSelectableState(true);
			}
		}

		private void TextBoxOnLostFocus(object sender, RoutedEventArgs e)
		{
			SetFolderSelectableState(true);
		}

		private void TextBoxOnTextChanged(object sender, TextChangedEventArgs e)
		{
			// The resulting OnFilePathChanged finds the text already equal and leaves the box
			// alone.
			SetCurrentValue(FilePathProperty, _textBox.Text);
		}
		
		private void TextBoxOnSelectionChanged(object sender, RoutedEventArgs routedEventArgs)
		{
			if (!_isFolderSelectable)
				return;

			int selectionStart = 0;
			int selectionLength = 0;

			// The menu is cleared first, so every early return leaves it empty rather than stale.
			_contextMenu.Items.Clear();

			if (string.IsNullOrEmpty(_textBox.Text))
				return;

			var pos = _textBox.SelectionStart;
			// A caret after the last character is moved back onto it, so the backward scan starts
			// inside the string.
			if (pos >= _textBox.Text.Length)
				pos = _textBox.Text.Length - 1;
			// With the caret at position 0 no segment is chosen and the menu stays empty.
			if (_textBox.SelectionStart > 0)
			{
				// For "C:\a\b\c" with the caret at 5, the backward scan finds '\' at 4, so the
				// start is 5. The forward scan finds '\' at 6, giving length 1, so "b" is selected
				// and the directory is "C:\a\b". With the caret at the end, the last character
				// closes the segment with +1, which selects "c".
				for (int i = pos; i >= 0; i--)
				{
					if (_textBox.Text[i] == '\\' || _textBox.Text[i] == ':')
					{
						selectionStart = i + 1;
						break;
					}
				}
				for (int i = selectionStart; i < _textBox.Text.Length; i++)
				{
					if (_textBox.Text[i] == '\\' || _textBox.Text[i] == ':' || i == _textBox.Text.Length - 1)
					{
						selectionLength = i - selectionStart + (i == _textBox.Text.Length - 1?1:0);
						break;
					}
				}
				// Detached while the selection is set here, so the handler does not run again on
				// its own change.
				_textBox.SelectionChanged -= TextBoxOnSelectionChanged;
				_textBox.SelectionStart = selectionStart;
				_textBox.SelectionLength = selectionLength;
				_textBox.SelectionChanged += TextBoxOnSelectionChanged;

				var directory = _textBox.Text.Substring(0, selectionStart + selectionLength);
				// A path that does not exist leaves the menu empty.
				if (!Directory.Exists(directory))
					return;

				string[] directories;
				try
				{
					directories = Directory.GetDirectories(directory);
				}
				catch (UnauthorizedAccessException)
				{
					return;
				}
				if (directories != null && directories.Length>0)
				{
					foreach (string s in directories)
					{
						MenuItem mi = new MenuItem
						{
							Header = GetLastFolder(s)
						};
						mi.Click += SubFolderSelected;
						_contextMenu.Items.Add(mi);
					}
				}
			}
		}
		/// <summary>
		/// Scans from the selected segment. If the scan reaches the last character, "\" and the
		/// chosen name are appended: with "c" selected in "C:\a\b\c", choosing x gives
		/// "C:\a\b\c\x". If it meets a separator first, everything after that separator is
		/// replaced: with "b" selected, choosing x gives "C:\a\b\x".
		/// </summary>
		private void SubFolderSelected(object sender, RoutedEventArgs e)
		{
			string lastText = (string) ((MenuItem) sender).Header;
			for (int i = _textBox.SelectionStart; i < _textBox.Text.Length; i++)
			{
				if (i == _textBox.Text.Length - 1)
				{
					_textBox.Text += @"\" + lastText;
					break;
				}
				if (_textBox.Text[i] == '\\' || _textBox.Text[i] == ':')
				{
					_textBox.Text = _textBox.Text.Substring(0, i + 1) + lastText;
					break;
				} 
			}
		}
		/// <summary>
		/// Returns the text after the last ':' or '\', so "C:\a\b" gives "b"; a path without either
		/// character gives "".
		/// </summary>
		private string GetLastFolder(string path)
		{
			var folder = "";
			for (int i = path.Length - 1; i >= 0; i--)
			{
				if (path[i] == ':' || path[i] == '\\')
				{
					return path.Substring(i + 1, path.Length - i - 1);
				}
			}
			return folder;
		}
	}
}
