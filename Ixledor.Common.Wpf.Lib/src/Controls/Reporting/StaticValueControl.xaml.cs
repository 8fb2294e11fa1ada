/*
 * A WPF user control that turns a numeric Value into a bar height by mapping it linearly from the
 * MinValue–MaxValue range onto 0–45. A change to Value, MinValue or MaxValue calls Refresh, which
 * recomputes the internal RelativeValue property. The colour, label and foreground properties only
 * hold brushes and text with registered defaults.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ixledor.Common.Wpf.Lib.Controls.Reporting
{
	public partial class StaticValueControl : UserControl
	{
		#region Constructors
		public StaticValueControl()
		{
			// These equal the registered defaults, so no change callback fires here. They do
			// become local values, which take precedence over style setters.
			MinValue = 0;
			MaxValue = 100;
			this.InitializeComponent();
		}
		#endregion

		#region Dependency Properties
		/// <summary>
		/// Metadata defaults are created once, so every instance that keeps the default shares this
		/// one brush object.
		/// </summary>
		public static readonly DependencyProperty ColourProperty = DependencyProperty.Register("Colour", typeof(SolidColorBrush), typeof(StaticValueControl), new FrameworkPropertyMetadata(new SolidColorBrush(Colors.CornflowerBlue)));
		public SolidColorBrush Colour
		{
			get { return (SolidColorBrush)GetValue(ColourProperty); }
			set { SetValue(ColourProperty, value); }
		}

		/// <summary>
		/// Any change calls Refresh, so RelativeValue follows the new range.
		/// </summary>
		public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(double), typeof(StaticValueControl), new FrameworkPropertyMetadata(100.0, OnMaxValueChanged));
		public double MaxValue
		{
			get { return (double)GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}
		private static void OnMaxValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((StaticValueControl)d).Refresh();
		}

		public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(double), typeof(StaticValueControl), new FrameworkPropertyMetadata(0.0, OnMinValueChanged));
		public double MinValue
		{
			get { return (double)GetValue(MinValueProperty); }
			set { SetValue(MinValueProperty, value); }
		}
		private static void OnMinValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((StaticValueControl)d).Refresh();
		}

		public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(StaticValueControl), new FrameworkPropertyMetadata());
		public string Label
		{
			get { return (string)GetValue(LabelProperty); }
			set { SetValue(LabelProperty, value); }
		}

		/// <summary>
		/// The converter returns an object, which is stored as the default brush.
		/// </summary>
		public static readonly DependencyProperty LabelForegroundProperty = DependencyProperty.Register("LabelForeground", typeof(SolidColorBrush), typeof(StaticValueControl), new FrameworkPropertyMetadata(new System.Windows.Media.BrushConverter().ConvertFrom("#FF313A44")));
		public SolidColorBrush LabelForeground
		{
			get { return (SolidColorBrush)GetValue(LabelForegroundProperty); }
			set { SetValue(LabelForegroundProperty, value); }
		}

		/// <summary>
		/// No default is given, so it starts at 0.0. Only Refresh updates it.
		/// </summary>
		internal static readonly DependencyProperty RelativeValueProperty = DependencyProperty.Register("RelativeValue", typeof(double), typeof(StaticValueControl), new FrameworkPropertyMetadata());
		internal double RelativeValue
		{
			get { return (double)GetValue(RelativeValueProperty); }
			set { SetValue(RelativeValueProperty, value); }
		}

		/// <summary>
		/// With no default, Value starts at 0.0. Setting it to 0 raises no callback, but with the
		/// default range the bar height is 0 anyway.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(StaticValueControl), new FrameworkPropertyMetadata(OnValueChanged));
		public double Value
		{
			get { return (double)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
		private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((StaticValueControl)d).Refresh();
		}

		public static readonly DependencyProperty ValueForegroundProperty = DependencyProperty.Register("ValueForeground", typeof(SolidColorBrush), typeof(StaticValueControl), new FrameworkPropertyMetadata(new System.Windows.Media.BrushConverter().ConvertFrom("#FF2D93D0")));
		public SolidColorBrush ValueForeground
		{
			get { return (SolidColorBrush)GetValue(ValueForegroundProperty); }
			set { SetValue(ValueForegroundProperty, value); }
		}
		#endregion

		#region Methods
		private void Refresh()
		{
			// With range 0–100 and Value 50, the result is 50 × 45 / 100 = 22.5. Values outside
			// the range are not clamped, so Value 120 gives 54.
			double relativeValue = ConvertRange(MinValue, MaxValue, 0, MaxBarHeight, Value);

			// SetCurrentValue changes the value without replacing a binding or style set on the
			// property.
			this.SetCurrentValue(RelativeValueProperty, relativeValue);
		}

		private static double ConvertRange(double originalStart, double originalEnd, double newStart, double newEnd, double value)
		{
			// If both original ends are equal, this double division gives Infinity or NaN instead
			// of throwing.
			double scale = (newEnd - newStart) / (originalEnd - originalStart);
			return (newStart + ((value - originalStart) * scale));
		}
		#endregion

		#region Constants
		/// <summary>
		/// The top of the output range that ConvertRange maps MaxValue onto.
		/// </summary>
		private const double MaxBarHeight = 45;
		#endregion
	}
}
