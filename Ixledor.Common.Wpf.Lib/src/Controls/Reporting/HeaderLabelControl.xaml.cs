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
        /// Bindings and XAML set Text without going through the CLR setter, so OnTextChanged passes
        /// each new value straight to TblText.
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
        /// Writes the new value to TblText directly, so any binding on Text stays in place.
        /// </summary>
        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HeaderLabelControl)d).TblText.Text = (string)e.NewValue;
        }


        #endregion
    }
}
