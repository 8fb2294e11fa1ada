/*
 * Extends the WPF combo box with a filter box in the drop-down, a clear command, a watermark and
 * content for an empty list. When FilterText changes and has no binding, the items view filter is
 * set to OnFilter. OnFilter matches an item's ToString() for string or int sources, and otherwise
 * matches the reflected property named by FilterPropertyName or DisplayMemberPath.
 * RefreshFilterVisibility decides whether the filter box shows, and it runs only after Loaded.
 * Opening the drop-down saves the selection, and closing it clears FilterText and can restore that
 * saved item.
 */
#region Using Directives

using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Infrastructure.Logging;
using Ixledor.Common.Wpf.CustomControls.Helpers;
using Ixledor.Common.Wpf.Lib.Commands;

using Action = System.Action;
using Key = System.Windows.Input.Key;

#endregion

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	/// <summary>
	/// Both template parts are looked up by name in OnApplyTemplate and cast with as, so a template
	/// that lacks either one leaves its field null instead of throwing.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	[TemplatePart(Name = EditableTextBoxName, Type = typeof(TextBox))]
	[TemplatePart(Name = FilterTextBoxName, Type = typeof(TextBox))]
	public class IxledorComboBox
		: ComboBox
	{
		#region Constants

		private const string EditableTextBoxName = "PART_EditableTextBox";
		private const string FilterTextBoxName = "PART_FilterTextBox";

		#endregion

		#region Fields

		public static readonly DependencyProperty AlternateContentProperty =
			DependencyProperty.Register(
				nameof(AlternateContent),
				typeof(object),
				typeof(IxledorComboBox),
				new PropertyMetadata());

		/// <summary>
		/// Computed in OnPropertyChanged from IsClearable plus either Text (when editable) or
		/// SelectedItem (otherwise); it is also the CanExecute result of ClearButtonCommand.
		/// </summary>
		internal static readonly DependencyProperty CanClearProperty =
			DependencyProperty.Register(
				nameof(CanClear),
				typeof(bool),
				typeof(IxledorComboBox),
				new PropertyMetadata(false));

		public static readonly DependencyProperty ClearButtonCommandProperty =
			DependencyProperty.Register(
				nameof(ClearButtonCommand),
				typeof(ICommand),
				typeof(IxledorComboBox),
				new PropertyMetadata());

		public static readonly DependencyProperty DropDownEmptyContentProperty =
			DependencyProperty.Register(
				nameof(DropDownEmptyContent),
				typeof(object),
				typeof(IxledorComboBox),
				new PropertyMetadata());

		/// <summary>
		/// Recomputed from Items.IsEmpty whenever the items change or the drop-down opens or
		/// closes.
		/// </summary>
		internal static readonly DependencyProperty DropDownEmptyVisibilityProperty =
			DependencyProperty.Register(
				nameof(DropDownEmptyVisibility),
				typeof(Visibility),
				typeof(IxledorComboBox),
				new PropertyMetadata(Visibility.Collapsed));

		public static readonly DependencyProperty DropDownWidthProperty =
			DependencyProperty.Register(
				nameof(DropDownWidth),
				typeof(double),
				typeof(IxledorComboBox),
				new PropertyMetadata(double.NaN));

		public static readonly DependencyProperty FilterPropertyNameProperty =
			DependencyProperty.Register(
				nameof(FilterPropertyName),
				typeof(string),
				typeof(IxledorComboBox),
				new PropertyMetadata());

		/// <summary>
		/// Two-way by default with a PropertyChanged trigger, so each keystroke in a bound filter
		/// box reaches the source and OnFilterTextPropertyChanged at once.
		/// </summary>
		public static readonly DependencyProperty FilterTextProperty =
			DependencyProperty.Register(
				nameof(FilterText),
				typeof(string),
				typeof(IxledorComboBox),
				new FrameworkPropertyMetadata(
					string.Empty,
					OnFilterTextPropertyChanged)
				{
					BindsTwoWayByDefault = true,
					DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
				});

		/// <summary>
		/// Minimum item count before the filter box appears: with the default of 20, a filterable
		/// list of 19 items shows no box and one of 20 does.
		/// </summary>
		public static readonly DependencyProperty FilterThresholdProperty =
			DependencyProperty.Register(
				nameof(FilterThreshold),
				typeof(int),
				typeof(IxledorComboBox),
				new PropertyMetadata(20));

		/// <summary>
		/// Written only by RefreshFilterVisibility; _filterTextBox's visibility is checked against
		/// Visible when the drop-down opens.
		/// </summary>
		internal static readonly DependencyProperty FilterVisibilityProperty =
			DependencyProperty.Register(
				nameof(FilterVisibility),
				typeof(Visibility),
				typeof(IxledorComboBox),
				new PropertyMetadata(Visibility.Collapsed));

		public static readonly DependencyProperty IsClearableProperty =
			DependencyProperty.Register(
				nameof(IsClearable),
				typeof(bool),
				typeof(IxledorComboBox),
				new PropertyMetadata());

		/// <summary>
		/// Defaults to true, but OnLoaded turns it off with SetCurrentValue, keeping any binding,
		/// when nothing identifies what to filter on.
		/// </summary>
		public static readonly DependencyProperty IsFilteredProperty =
			DependencyProperty.Register(
				nameof(IsFiltered),
				typeof(bool),
				typeof(IxledorComboBox),
				new FrameworkPropertyMetadata(true)
				{
					BindsTwoWayByDefault = true
				});

		/// <summary>
		/// Re-registered with a change callback so the string-or-int flag is recomputed each time
		/// the source is replaced.
		/// </summary>
		public static readonly DependencyProperty ItemsSourceProperty =
			ItemsControl.ItemsSourceProperty.AddOwner(
				typeof(IxledorComboBox),
				new FrameworkPropertyMetadata(OnItemsSourcePropertyChanged));

		/// <summary>
		/// The default is computed once, from the primary screen height, when the type is
		/// initialised.
		/// </summary>
		public static readonly DependencyProperty MaxDropDownHeightProperty =
			ComboBox.MaxDropDownHeightProperty.AddOwner(
				typeof(IxledorComboBox),
				new FrameworkPropertyMetadata(GetMaxDropDownHeight()));

		public static readonly DependencyProperty TopDropDownContentProperty =
			DependencyProperty.Register(
				nameof(TopDropDownContent),
				typeof(object),
				typeof(IxledorComboBox),
				new PropertyMetadata());

		public static readonly DependencyProperty WatermarkModeProperty =
			DependencyProperty.Register(
				nameof(WatermarkMode),
				typeof(WatermarkMode),
				typeof(IxledorComboBox),
				new PropertyMetadata(WatermarkMode.LostFocus));

		public static readonly DependencyProperty WatermarkStyleProperty =
			DependencyProperty.Register(
				nameof(WatermarkStyle),
				typeof(Style),
				typeof(IxledorComboBox),
				new PropertyMetadata());

		public static readonly DependencyProperty WatermarkTextProperty =
			DependencyProperty.Register(
				nameof(WatermarkText),
				typeof(string),
				typeof(IxledorComboBox),
				new PropertyMetadata());

		/// <summary>
		/// Starts Visible; it is then driven by RefreshEditableWatermarks when editable, or by
		/// SelectedItem when not.
		/// </summary>
		internal static readonly DependencyProperty WatermarkVisibilityProperty =
			DependencyProperty.Register(
				nameof(WatermarkVisibility),
				typeof(Visibility),
				typeof(IxledorComboBox),
				new PropertyMetadata(Visibility.Visible));

		/// <summary>
		/// Reflection handle to the base ComboBox's non-public HasMouseEnteredItemsHost, read and
		/// written through the protected property of the same name.
		/// </summary>
		private PropertyInfo _propertyInfoHasMouseEnteredItemsHost;
		/// <summary>
		/// Selection captured when the drop-down opens, so it can be put back if closing leaves
		/// SelectedItem null.
		/// </summary>
		private object _selectedItemBackup;
		private TextBox _editableTextBox;
		/// <summary>
		/// True when the source's element type is string or int; such items are filtered by
		/// ToString() and need no property name.
		/// </summary>
		private bool _isEnumerableOfStringOrInt;
		private TextBox _filterTextBox;

		#endregion

		#region Constructors/ Destructors

		static IxledorComboBox()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorComboBox),
				new FrameworkPropertyMetadata(typeof(IxledorComboBox)));

			// Coercion keeps a read-only box closed: any attempt to open it returns false and
			// turns off hit testing, while every other case turns hit testing back on and keeps
			// the requested value. The change callback does nothing.
			IsDropDownOpenProperty.OverrideMetadata(
				typeof(IxledorComboBox),
				new FrameworkPropertyMetadata(
					(b, c) => { },
					(d, value) =>
					{
						var comboBox = (IxledorComboBox)d;
						if (comboBox.IsReadOnly)
						{
							comboBox.IsHitTestVisible = false;
							return false;
						}
						comboBox.IsHitTestVisible = true;
						return value;
					}));

			// Going read-only also closes an open drop-down; any other new value restores hit
			// testing.
			IsReadOnlyProperty.OverrideMetadata(typeof(IxledorComboBox),
				new FrameworkPropertyMetadata((d, e) =>
				{
					var newValue = e.NewValue;
					if (newValue is bool && (bool)newValue)
					{
						((IxledorComboBox)d).IsDropDownOpen = false;
						((IxledorComboBox)d).IsHitTestVisible = false;
					}
					else
					{
						((IxledorComboBox)d).IsHitTestVisible = true;
					}
				}));
		}

		public IxledorComboBox()
		{
			// Looked up once per instance, for use in OnMouseMove.
			_propertyInfoHasMouseEnteredItemsHost = typeof(ComboBox).GetProperty(
				"HasMouseEnteredItemsHost",
				BindingFlags.NonPublic | BindingFlags.Instance);
			// CanClearButton just returns CanClear, so the command's availability follows that
			// property.
			ClearButtonCommand = new RelayCommand(ClearButtonAction, CanClearButton);
			Loaded += OnLoaded;
		}

		#endregion

		#region Properties

		public object AlternateContent
		{
			get => GetValue(AlternateContentProperty);
			set => SetValue(AlternateContentProperty, value);
		}

		internal bool CanClear
		{
			get => (bool)GetValue(CanClearProperty);
			set => SetValue(CanClearProperty, value);
		}

		internal ICommand ClearButtonCommand
		{
			get => (ICommand)GetValue(ClearButtonCommandProperty);
			set => SetValue(ClearButtonCommandProperty, value);
		}

		/// <summary>
		/// FilterPropertyName takes priority; when it is null the display path is used, and when
		/// both are null or empty filtering by property is off.
		/// </summary>
		internal string CurrentFilterPropertyName
			=> FilterPropertyName ?? DisplayMemberPath;

		public object DropDownEmptyContent
		{
			get => GetValue(DropDownEmptyContentProperty);
			set => SetValue(DropDownEmptyContentProperty, value);
		}

		internal Visibility DropDownEmptyVisibility
		{
			get => (Visibility)GetValue(DropDownEmptyVisibilityProperty);
			set => SetValue(DropDownEmptyVisibilityProperty, value);
		}

		public double DropDownWidth
		{
			get => (double)GetValue(DropDownWidthProperty);
			set => SetValue(DropDownWidthProperty, value);
		}

		public string FilterPropertyName
		{
			get => (string)GetValue(FilterPropertyNameProperty);
			set => SetValue(FilterPropertyNameProperty, value);
		}

		public string FilterText
		{
			set => SetValue(FilterTextProperty, value);
			get => (string)GetValue(FilterTextProperty);
		}

		public int FilterThreshold
		{
			get => (int)GetValue(FilterThresholdProperty);
			set => SetValue(FilterThresholdProperty, value);
		}

		internal Visibility FilterVisibility
		{
			get => (Visibility)GetValue(FilterVisibilityProperty);
			set => SetValue(FilterVisibilityProperty, value);
		}

		/// <summary>
		/// A binding on FilterText means the bound source does the filtering, so the local filter
		/// is neither installed nor turned off by default.
		/// </summary>
		internal bool HasFilterTextPropertyBinding
			=> BindingOperations.GetBinding(this, FilterTextProperty) != null;

		protected bool HasMouseEnteredItemsHost
		{
			get => (bool)_propertyInfoHasMouseEnteredItemsHost.GetValue(this);
			set => _propertyInfoHasMouseEnteredItemsHost.SetValue(this, value);
		}

		public bool IsClearable
		{
			get => (bool)GetValue(IsClearableProperty);
			set => SetValue(IsClearableProperty, value);
		}

		public bool IsFiltered
		{
			get => (bool)GetValue(IsFilteredProperty);
			set => SetValue(IsFilteredProperty, value);
		}

		public object TopDropDownContent
		{
			get => GetValue(TopDropDownContentProperty);
			set => SetValue(TopDropDownContentProperty, value);
		}

		public WatermarkMode WatermarkMode
		{
			get => (WatermarkMode)GetValue(WatermarkModeProperty);
			set => SetValue(WatermarkModeProperty, value);
		}

		public Style WatermarkStyle
		{
			get => (Style)GetValue(WatermarkStyleProperty);
			set => SetValue(WatermarkStyleProperty, value);
		}

		public string WatermarkText
		{
			get => (string)GetValue(WatermarkTextProperty);
			// SetCurrentValue changes the value without removing a binding or style setter on
			// WatermarkText.
			set => SetCurrentValue(WatermarkTextProperty, value);
		}

		internal Visibility WatermarkVisibility
		{
			get => (Visibility)GetValue(WatermarkVisibilityProperty);
			set => SetValue(WatermarkVisibilityProperty, value);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Items that are not already IxledorComboBoxItem get one of these as their container.
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride()
			=> new IxledorComboBoxItem();

		private static double GetMaxDropDownHeight()
		{
			// Worked example for a 1080-pixel screen: 1080 / 3 = 360, (360 - 12) % 23 = 3, so the
			// result is 357, which is 12 plus a whole multiple of 23.
			var height = SystemParameters.PrimaryScreenHeight / 3d;
			return height - (height - 12d) % 23d;
		}

		private static void OnFilterTextPropertyChanged(
			DependencyObject d,
			DependencyPropertyChangedEventArgs e)
		{
			var comboBox = (IxledorComboBox)d;
			if (comboBox.HasFilterTextPropertyBinding)
			{
				return;
			}
			// Inside DeferRefresh the view refreshes once, when the using block ends, so
			// reassigning Filter re-runs OnFilter on every item with the new text.
			using (comboBox.Items.DeferRefresh())
			{
				comboBox.Items.Filter = comboBox.OnFilter;
			}
		}

		private static void OnItemsSourcePropertyChanged(
			DependencyObject d,
			DependencyPropertyChangedEventArgs e)
		{
			((IxledorComboBox)d).OnItemsSourceChanged();
		}

		private void OnItemsSourceChanged()
		{
			if (ItemsSource == null)
			{
				_isEnumerableOfStringOrInt = false;
				return;
			}
			// For a generic source the first type argument is used, so List<string> gives string.
			// For an array the element type is used, so int[] gives int. Any other source gives
			// null, which makes the flag false.
			var itemsGenericType = ItemsSource.GetType().IsGenericType
				? ItemsSource.GetType().GetGenericArguments()[0]
				: ItemsSource.GetType().GetElementType();
			_isEnumerableOfStringOrInt = itemsGenericType == typeof(string) || itemsGenericType == typeof(int);
		}

		#endregion

		#region Protected methods

		private void ClearButtonAction(object obj)
		{
			// Only the selection is cleared for a non-editable box; an editable one also empties
			// its typed text.
			SelectedItem = null;
			if (IsEditable)
			{
				Text = "";
			}
		}

		private bool CanClearButton(object obj) => CanClear;

		private bool IsEditableWatermarkVisible(WatermarkMode watermarkMode)
		{
			var text = Text ?? "";
			// Without the template's editable text box there is nothing to watermark, so the
			// watermark stays hidden in every mode.
			if (_editableTextBox == null)
			{
				return false;
			}
			switch (watermarkMode)
			{
				// LostFocus mode shows the watermark only while the text is empty and the box is
				// unfocused. FirstCharacter hides it as soon as one character is typed. Custom
				// always reports visible, and any other value throws.
				case WatermarkMode.LostFocus:
					return text.Length < 1 && !_editableTextBox.IsFocused;
				case WatermarkMode.FirstCharacter:
					return text.Length < 1;
				case WatermarkMode.Custom:
					return true;
				default:
					throw new ArgumentOutOfRangeException(nameof(watermarkMode));
			}
		}

		protected override bool IsItemItsOwnContainerOverride(object item) => item is IxledorComboBoxItem;

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			_editableTextBox = GetTemplateChild(EditableTextBoxName) as TextBox;
			_filterTextBox = GetTemplateChild(FilterTextBoxName) as TextBox;
			if (_editableTextBox == null)
			{
				return;
			}
			// The focus handlers let LostFocus mode re-evaluate the watermark as focus enters and
			// leaves the text box.
			_editableTextBox.GotFocus += OnEditableTextBoxGotFocus;
			_editableTextBox.LostFocus += OnEditableTextBoxLostFocus;
		}

		private void OnEditableTextBoxGotFocus(object sender, RoutedEventArgs e)
		{
			if (!IsEditable)
			{
				return;
			}
			RefreshEditableWatermarks();
		}

		private void OnEditableTextBoxLostFocus(object sender, RoutedEventArgs e)
		{
			if (!IsEditable)
			{
				return;
			}
			RefreshEditableWatermarks();
		}

		private bool OnFilter(object item)
		{
			// A null item, or an empty or null filter, keeps everything in the list.
			if ((item == null) || string.IsNullOrEmpty(FilterText))
			{
				return true;
			}
			// With no property to read and items that are not strings or ints, there is nothing to
			// compare, so every item passes.
			if (string.IsNullOrEmpty(CurrentFilterPropertyName) && !_isEnumerableOfStringOrInt)
			{
				return true;
			}
			try
			{
				var filterValue = _isEnumerableOfStringOrInt
					? item.ToString()
					: ReflectionHelper.GetStringValue(item, CurrentFilterPropertyName);
				// An item whose value is null is excluded; otherwise the result of ContainsNeutral
				// against FilterText decides.
				return filterValue?.ContainsNeutral(FilterText) == true;
			}
			catch (Exception ex)
			{
				// A failed property read is logged and the item is kept, so one bad item does not
				// empty the list.
				Log.Exception(ex);
				return true;
			}
		}

		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
		{
			base.OnItemsChanged(e);
			// The empty-list content and the filter box both depend on the item count, so both are
			// refreshed after any change.
			DropDownEmptyVisibility = Items.IsEmpty.ToCollapsedVisibility();
			RefreshFilterVisibility();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// In a non-editable, clearable box with a selection, Back or Delete clears the
			// selection and consumes the key before any other handling.
			if (e.Key == Key.Back || e.Key == Key.Delete)
			{
				if (!IsEditable && IsClearable && SelectedItem != null)
				{
					SelectedItem = null;
					e.Handled = true;
					return;
				}
			}
			// While closed, these keys open the drop-down instead of reaching the base handler.
			if (IsDropDownOpen == false)
			{
				if (e.Key == Key.Return || e.Key == Key.Return || e.Key == Key.Up || e.Key == Key.Down)
				{
					IsDropDownOpen = true;
					e.Handled = true;
					return;
				}
			}
			base.OnKeyDown(e);
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			// Unsubscribing makes this run once, on the first Loaded.
			Loaded -= OnLoaded;
			if (!HasFilterTextPropertyBinding)
			{
				//Don't filter by default on custom collections.
				if (string.IsNullOrEmpty(CurrentFilterPropertyName) && !_isEnumerableOfStringOrInt)
				{
					SetCurrentValue(IsFilteredProperty, false);
				}
			}
			// RefreshFilterVisibility returns early before load, so this is the first call that
			// can show the filter box.
			RefreshFilterVisibility();
		}

		//Workaround for - feature/1753 : Item is not hovered when mouse is moved from control to drop down.
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Clearing the base flag while the drop-down is open, before the base handler runs,
			// lets hover tracking start over as the mouse moves.
			if (IsDropDownOpen && HasMouseEnteredItemsHost)
			{
				HasMouseEnteredItemsHost = false;
			}
			base.OnMouseMove(e);
		}

		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			// Before load, OnLoaded computes the filter box visibility anyway, so threshold
			// changes are ignored until then.
			if (IsLoaded && e.Property == FilterThresholdProperty)
			{
				RefreshFilterVisibility();
			}
			if (e.Property == IsDropDownOpenProperty)
			{
				DropDownEmptyVisibility = Items.IsEmpty.ToCollapsedVisibility();
				if (IsDropDownOpen == false)
				{
					//Don't filter items when closed.
					SetCurrentValue(FilterTextProperty, null);
					if ((SelectedItem == null) && (_selectedItemBackup != null))
					{
						//Bug in WPF? - restore selected item.
						Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle,
							() => SetCurrentValue(SelectedItemProperty, _selectedItemBackup));
					}
				}
				else
				{
					// Every opening overwrites the saved item with the current selection, even
					// when that is null.
					_selectedItemBackup = SelectedItem;
					if (_filterTextBox?.Visibility == Visibility.Visible)
					{
						// Filtering control is being displayed, so focus it.
						Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle,
							() =>
							{
								if (_filterTextBox.IsVisible)
								{
									_filterTextBox.Focus();
								}
							});
					}
				}
			}

			if (IsEditable)
			{
				if (e.Property == TextProperty || e.Property == WatermarkModeProperty)
				{
					// Editable watermarks should only appear when no text is displayed.
					RefreshEditableWatermarks();
				}
                // For an editable box, clearing is possible only when there is text to clear.
                if (e.Property == IsClearableProperty || e.Property == TextProperty)
                {
                    CanClear = IsClearable && !string.IsNullOrEmpty(Text);
                }
            }
            else
			{
                // For a non-editable box, clearing is possible only when an item is selected.
                if (e.Property == IsClearableProperty || e.Property == SelectedItemProperty)
                {
                    CanClear = IsClearable && SelectedItem != null;
                }
                if (e.Property == SelectedItemProperty)
				{
					// Watermark should be hidden when an item is selected - even if the text is empty.
					WatermarkVisibility = (SelectedItem == null).ToCollapsedVisibility();
				}
			}
			// The base class is notified only after this control's derived values have been
			// updated.
			base.OnPropertyChanged(e);
		}

		private void RefreshEditableWatermarks()
		{
			var showWatermark = IsEditableWatermarkVisible(WatermarkMode);
			WatermarkVisibility = showWatermark.ToCollapsedVisibility();
		}

		private void RefreshFilterVisibility()
		{
			if (!IsLoaded)
			{
				return;
			}
			// Text already in the filter keeps the box visible regardless of item count, so the
			// user can still edit it. Otherwise the box needs a filterable source and enough
			// items. For example, with DisplayMemberPath "Name", a threshold of 20 and 25 items it
			// shows, but with 10 items it is collapsed.
			if (IsFiltered)
			{
				if (!string.IsNullOrEmpty(FilterText) ||
					 ((!string.IsNullOrEmpty(CurrentFilterPropertyName) || _isEnumerableOfStringOrInt || HasFilterTextPropertyBinding) &&
					 Items.Count >= FilterThreshold))
				{
					FilterVisibility = Visibility.Visible;
					return;
				}
			}
			// Reached when filtering is off or neither condition holds.
			FilterVisibility = Visibility.Collapsed;
		}

		#endregion
	}
}
