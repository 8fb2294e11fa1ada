using System.Windows.Controls;

namespace Ixledor.Common.Wpf.Lib.Views.Dialog
{
    /// <summary>
    /// Interaction logic for LoginProgressView.xaml
    /// </summary>
    public partial class LoginProgressView : UserControl
    {
        public LoginProgressView()
        {
            // Only loads the XAML; this view has no other logic.
            InitializeComponent();
        }
    }
}
