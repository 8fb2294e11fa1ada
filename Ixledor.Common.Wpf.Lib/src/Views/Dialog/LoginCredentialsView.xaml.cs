/*
 * Code-behind whose constructor only loads the credentials control's XAML-defined content, adding
 * no logic of its own.
 */
using System.Windows.Controls;
using Ixledor.Common.Wpf.CustomControls.Controls;

namespace Ixledor.Common.Wpf.Lib.Views.Dialog
{
    /// <summary>
    /// Interaction logic for LoginCredentialsView.xaml
    /// </summary>
    public partial class LoginCredentialsView : UserControl
    {
        public LoginCredentialsView()
        {
            InitializeComponent();
        }
    }
}
