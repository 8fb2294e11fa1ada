using System.Windows;

namespace Ixledor.Common.Wpf.CustomControls.Controls.SpecialControls
{
	/// <summary>
	/// Holds an item, a storyboard name and the element on which that storyboard is run.
	/// </summary>
	public class AnimationOperation

	{
		/// <summary>
		/// Gets or sets Item 
		/// </summary>
		public object Item { get; set; }
		/// <summary>
		/// Gets or sets StoreBoardName 
		/// </summary>
		public string StoreBoardName { get; set; }
		/// <summary>
		/// Gets or sets Control 
		/// </summary>
		public FrameworkElement Control { get; set; }
	}
}
