/*
 * Code-behind that, once the view has loaded, moves focus to the TxtText box and scrolls it to its
 * end through a helper.
 */
using System.Windows;
using System.Windows.Controls;


namespace Ixledor.Common.Wpf.Lib.Views.Dialog
{
    public partial class TextLineSelectView : UserControl
    {

        public TextLineSelectView()
        {
            InitializeComponent();
            Loaded += WhenLoaded;
        }

        private void WhenLoaded(object sender, RoutedEventArgs e)
        {
            TxtText.Focus();
            CustomControls.Helpers.Controls.TextBoxHelper.ScrollToEnd(TxtText);
        }
    }
}
