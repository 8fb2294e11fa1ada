/*
 * Abstract element that gives its subclasses two dependency properties: Orientation, which any
 * caller can set and which defaults to Vertical, and Color, which defaults to red and whose CLR
 * setter is protected, so only a subclass can set it through the property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Ixledor.Common.Wpf.CustomControls.Controls.ColourPicker
{
	abstract class BaseSelector : FrameworkElement
	{
		public Orientation Orientation
		{
			get { return (Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}

		public Color Color
		{
			get { return (Color)GetValue(ColorProperty); }
			protected set { SetValue(ColorProperty, value); }
		}

		protected BaseSelector()
		{

		}

		public static readonly DependencyProperty ColorProperty = DependencyProperty.Register(
			"Color", typeof(Color), typeof(BaseSelector),
			new UIPropertyMetadata(Colors.Red));

		public static readonly DependencyProperty OrientationProperty =
			DependencyProperty.Register("Orientation", typeof(Orientation), typeof(BaseSelector),
										new UIPropertyMetadata(Orientation.Vertical));
	}
}
