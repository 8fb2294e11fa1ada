using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	/// <summary>
	///   Stellt ein Steuerelement bereit, das den Inhalt eines IxledorComboBox in einer selektierbaren Liste darstellt.
	/// </summary>
	public class IxledorComboBoxItem
		: ComboBoxItem
	{
		/// <summary>
		///   Statischer Konstruktor welcher von .NET aufgerufen wird.
		/// </summary>
		static IxledorComboBoxItem()
		{
			// Makes WPF look up the style keyed by this type instead of the plain ComboBoxItem
			// style.
			FrameworkPropertyMetadata metadata = new FrameworkPropertyMetadata(typeof(IxledorComboBoxItem));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorComboBoxItem), metadata);
		}

		/// <summary>
		///   Löst das Maus-Enter-Ereignis in einer abgeleiteten Klasse aus.
		/// </summary>
		/// <param name="e">Das Ereignis verpackende Argumente.</param>
		protected override void OnMouseEnter(MouseEventArgs e)
		{
			// The base handler is skipped and the event is marked handled, so hovering the mouse
			// over an item neither changes the selection nor triggers hover handling further up.
			e.Handled = true;
		}
	}
}
