/*
 * Subclasses DockPanel and only sets its default style key to its own type, so WPF resolves a
 * theme style keyed by this class.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	public class IxledorDockPanel : DockPanel
	{
		#region Static Constructors

		static IxledorDockPanel()
		{
			// Without this override, the inherited key would make this panel use the style
			// resolved for DockPanel.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorDockPanel), new FrameworkPropertyMetadata(typeof(IxledorDockPanel)));
		}

		#endregion Static Constructors
	}
}
