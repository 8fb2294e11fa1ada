using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
	/// <summary>
	///   Implementierung eines generischen Templateselectors für IxledorComboBox.
	///   Gibt die Zusammenfassung bzw. die Elemente des IxledorComboBox vor.
	/// </summary>
	public class IxledorComboBoxTemplateSelector
		: DataTemplateSelector
	{
		public DataTemplate SummaryTemplate
		{
			get;
			set;
		}

		public DataTemplate ItemTemplate
		{
			get;
			set;
		}

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			FrameworkElement element = container as FrameworkElement;
			// Containers inside the drop-down list are templated by a ComboBoxItem and get
			// ItemTemplate; any other container, or a null one, such as the closed box's selection
			// area, gets SummaryTemplate.
			if (element != null && element.TemplatedParent is ComboBoxItem)
			{
				return ItemTemplate;
			}

			return SummaryTemplate;
		}
	}
}
