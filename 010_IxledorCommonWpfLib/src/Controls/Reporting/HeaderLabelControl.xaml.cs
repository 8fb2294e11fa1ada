using System.Windows;
using System.Windows.Controls;

namespace Ixledor.Common.Wpf.Lib.Controls.Reporting
{
    /// <summary>
    /// Interaction logic for HeaderLabelControl.xaml
    /// </summary>
    public partial class HeaderLabelControl : UserControl
    {
        /// <summary>
        /// Bindings and XAML set Text without going through the CLR setter, so OnTextChanged routes
        /// each new value through the setter to reach TblText.
        /// </summary>
        public HeaderLabelControl()
        {
            InitializeComponent();
        }

        #region Dependency Properties and Callbacks

        // TEXT ---------------------------------------------------------------------

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(HeaderLabelControl), new PropertyMetadata(OnTextChanged));
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
                TblText.Text = value;
            }
        }

        /// <summary>
        /// Setting an equal value again raises no second change, so this call back into the setter
        /// does not recurse.
        /// </summary>
        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HeaderLabelControl)d).Text = (string)e.NewValue;
        }


        #endregion
    }
}
