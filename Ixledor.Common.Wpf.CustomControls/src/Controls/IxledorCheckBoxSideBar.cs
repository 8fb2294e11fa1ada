/*
 * Shows a checkbox laid over a narrow bracket-shaped border and keeps a bindable IsChecked in step
 * with it. Outside changes run through IsCheckedChanged into the setter, which updates the
 * checkbox; clicks return through OnCheckedChanged into that same setter.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	public class IxledorCheckBoxSideBar : System.Windows.Controls.UserControl
	{
		/// <summary>
		/// Binds two-way by default and updates the source on every change, so a plain binding
		/// writes each toggle back.
		/// </summary>
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(IxledorCheckBoxSideBar), new FrameworkPropertyMetadata(IsCheckedChanged) { DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged, BindsTwoWayByDefault = true });

		private readonly IxledorCheckBox _checkBox;

		public IxledorCheckBoxSideBar()
		{
			Grid panel = new Grid
			{ 
				Margin = new Thickness(0, 0, 16, 0)
			};

			// Only the left, top and bottom edges are drawn, with rounded left corners, giving an
			// open bracket 8 wide.
			Border outerBorder = new Border
			{ 
				CornerRadius = new CornerRadius(4, 0, 0, 4),
				ClipToBounds = true,
				BorderThickness = new Thickness(1, 1, 0, 1),
				BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightGray),
				Width = 8,
				Margin = new Thickness(6, 0, 0, 0)
			};

			_checkBox = new IxledorCheckBox
			{
				VerticalAlignment = System.Windows.VerticalAlignment.Center,
				HorizontalAlignment = System.Windows.HorizontalAlignment.Left
			};
			_checkBox.Checked += OnCheckedChanged;
			_checkBox.Unchecked += OnCheckedChanged;

			panel.Children.Add(outerBorder);
			panel.Children.Add(_checkBox);

			AddChild(panel);
		}

		public bool IsChecked
		{
			get
			{
				return (bool)GetValue(IsCheckedProperty);
			}
			set
			{
				// SetCurrentValue leaves any binding in place. The loop through the callback and
				// checkbox events ends because an equal value raises no further change.
				SetCurrentValue(IsCheckedProperty, value);
				_checkBox.IsChecked = value;
			}
		}

		private static void IsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((IxledorCheckBoxSideBar)d).IsChecked = (bool)e.NewValue;
		}

		private void OnCheckedChanged(object sender, RoutedEventArgs e)
		{
			// A null checkbox state is stored as false.
			IsChecked = _checkBox.IsChecked.GetValueOrDefault();
		}
	}
}
