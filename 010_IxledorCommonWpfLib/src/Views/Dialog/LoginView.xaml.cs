using System.Windows.Controls;

namespace Ixledor.Common.Wpf.Lib.Views.Dialog
{
    /// <summary>
    /// Interaction logic for LoginView.xaml
    /// </summary>
    public partial class LoginView : UserControl
    {
        #region Constructors

        public LoginView()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes TxTApplicationName directly, so this is not a bindable dependency
        /// property.
        /// </summary>
        public string ApplicationName
        {
            get => TxTApplicationName.Text;
            set => TxTApplicationName.Text = value;
        }

        #endregion
    }
}
