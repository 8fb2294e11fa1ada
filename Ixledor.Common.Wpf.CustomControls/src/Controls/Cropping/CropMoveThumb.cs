/*
 * Thumb with no visual children and 0.4 opacity that draws only a transparent rounded rectangle
 * the size of RectInterior. A transparent brush still takes hit tests, so the whole area can be
 * dragged. Because RectInterior is marked AffectsRender, changing it redraws the thumb at the new
 * size.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Ixledor.Common.Wpf.CustomControls.Controls.Cropping
{
	internal class CropMoveThumb:Thumb
	{
		internal CropMoveThumb()
		{
			base.Opacity = 0.4;
		}

		internal Rect RectInterior
		{
			get { return (Rect)GetValue(RectInteriorProperty); }
			set { SetValue(RectInteriorProperty, value); }
		}
		public static readonly DependencyProperty RectInteriorProperty =
			DependencyProperty.Register("RectInterior", typeof(Rect), typeof(CropMoveThumb),
								new FrameworkPropertyMetadata(new Rect(new Size(100, 100)), FrameworkPropertyMetadataOptions.AffectsRender));

		protected override Visual GetVisualChild(int index)
		{
			return null;
		}
		protected override void OnRender(DrawingContext drawingContext)
		{
			drawingContext.DrawRoundedRectangle(Brushes.Transparent, new Pen(Brushes.Transparent, 1), new Rect(RectInterior.Size), 1, 1);
		}
	}
}
