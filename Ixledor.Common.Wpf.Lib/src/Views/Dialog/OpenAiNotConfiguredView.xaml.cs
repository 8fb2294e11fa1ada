/*
 * Code-behind whose constructor only loads the control's XAML-defined content, adding no logic of
 * its own.
 */
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.Lib.Views.Dialog
{
    /// <summary>
    /// Interaction logic for OpenAiNotConfiguredView.xaml
    /// </summary>
    public partial class OpenAiNotConfiguredView : UserControl
    {
        public OpenAiNotConfiguredView()
        {
            InitializeComponent();
        }
    }
}
