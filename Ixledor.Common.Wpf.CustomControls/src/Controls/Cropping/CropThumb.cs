/*
 * Square handle, drawn as a white rounded square with a black outline and a side set in the
 * constructor, and placed on a Canvas parent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Ixledor.Common.Wpf.CustomControls.Controls.Cropping
{
	internal class CropThumb:Thumb
	{
		private readonly double _cropThumbSize;

		internal CropThumb(double cropThumbSize)
		{
			_cropThumbSize = cropThumbSize;
		}

		/// <summary>
		/// Places the top-left corner at (x, y) minus offset; for example, an offset of (4, 4)
		/// centres an 8-unit handle on the point.
		/// </summary>
		internal void SetPosition(double x, double y, Vector offset)
		{
			Canvas.SetLeft(this,x - offset.X);
			Canvas.SetTop(this,y - offset.Y);
		}
		protected override Visual GetVisualChild(int index)
		{
			return null;
		}
		protected override void OnRender(DrawingContext drawingContext)
		{
			drawingContext.DrawRoundedRectangle(Brushes.White,new Pen(Brushes.Black,1), new Rect(new Size(_cropThumbSize,_cropThumbSize)),1,1);
		}
	}
}
