using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	/// <summary>
	///   Implementiert eine verbesserte WPF-CheckBox.
	/// </summary>
	public class IxledorCircleCheckBox
		: CheckBox
	{
		/// <summary>
		///   Initialisiert die Instanz der IxledorCircleCheckBox-Klasse.
		/// </summary>
		static IxledorCircleCheckBox()
		{
			// Points the default style key at this type so the theme style for the round check box
			// is used instead of the CheckBox style.
			var metadata = new FrameworkPropertyMetadata(typeof(IxledorCircleCheckBox));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(IxledorCircleCheckBox), metadata);
		}
	}
}
