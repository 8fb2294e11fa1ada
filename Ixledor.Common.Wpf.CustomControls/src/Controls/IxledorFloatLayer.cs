/*
 * Hosts one child and reports that child's measured size reduced by the absolute Left and Top
 * offsets. During arrange it gives the child a rectangle enlarged by those offsets, moved up or
 * left when an offset is negative, and the layer's clipping hides whatever extends past its
 * bounds. AnimatedWidth and AnimatedHeight cap the space offered to the child during measure.
 * Changing any of the four properties re-runs measure, and Left or Top also re-run arrange.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	/// <summary>Decorator that offsets and clips its child</summary>
	public class IxledorFloatLayer : Decorator
	{
		/// <summary>Constructor</summary>
		public IxledorFloatLayer()
		{
			// Without clipping, the part of the child arranged outside the layer's bounds would
			// still render.
			ClipToBounds = true;
		}

		/// <summary>Animated Height</summary>
		public static readonly DependencyProperty AnimatedHeightProperty = DependencyProperty.Register("AnimatedHeight", typeof(double), typeof(IxledorFloatLayer), new FrameworkPropertyMetadata(double.PositiveInfinity, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>Animated Width</summary>
		public static readonly DependencyProperty AnimatedWidthProperty = DependencyProperty.Register("AnimatedWidth", typeof(double), typeof(IxledorFloatLayer), new FrameworkPropertyMetadata(double.PositiveInfinity, FrameworkPropertyMetadataOptions.AffectsMeasure));

		/// <summary>Left</summary>
		public static readonly DependencyProperty LeftProperty = DependencyProperty.Register("Left", typeof(double), typeof(IxledorFloatLayer), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange));

		/// <summary>Top</summary>
		public static readonly DependencyProperty TopProperty = DependencyProperty.Register("Top", typeof(double), typeof(IxledorFloatLayer), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange));

		/// <summary>Animated Height</summary>
		public double AnimatedHeight
		{
			set { SetValue(AnimatedHeightProperty, value); }
			get { return (double)GetValue(AnimatedHeightProperty); }
		}

		/// <summary>Animated Width</summary>
		public double AnimatedWidth
		{
			set { SetValue(AnimatedWidthProperty, value); }
			get { return (double)GetValue(AnimatedWidthProperty); }
		}

		/// <summary>Left</summary>
		public double Left
		{
			set { SetValue(LeftProperty, value); }
			get { return (double)GetValue(LeftProperty); }
		}

		/// <summary>Top</summary>
		public double Top
		{
			set { SetValue(TopProperty, value); }
			get { return (double)GetValue(TopProperty); }
		}

		/// <see cref="Decorator.ArrangeOverride"/>
		protected override Size ArrangeOverride(Size arrangeSize)
		{
			var child = Child;
			if (child != null)
			{
				// Only negative offsets move the origin, while the size grows by the absolute
				// offset either way. With Left = -50 and a width of 150, the rect starts at x =
				// -50 and is 200 wide, so its first 50 pixels are clipped.
				var rect = new Rect(new Point(Math.Min(0, Left), Math.Min(0, Top)),
					new Size(arrangeSize.Width + Math.Abs(Left), arrangeSize.Height + Math.Abs(Top)));
				child.Arrange(rect);
			}

			return arrangeSize;
		}

		/// <see cref="Decorator.MeasureOverride"/>
		protected override Size MeasureOverride(Size constraint)
		{
			var child = Child;
			if (child == null)
				return Size.Empty;

			// Both Animated values default to positive infinity, so by default the incoming
			// constraint passes through unchanged.
			constraint = new Size(Math.Min(constraint.Width, AnimatedWidth), Math.Min(constraint.Height, AnimatedHeight));
			child.Measure(constraint);

			// For a 200-wide child, Left = -50 gives a desired width of 150, and Left = 300 gives
			// 0 because of the clamp.
			constraint = new Size(Math.Max(0, child.DesiredSize.Width - Math.Abs(Left)),
				Math.Max(0, child.DesiredSize.Height - Math.Abs(Top)));

			return constraint;
		}
	}
}
