/*
 * Wraps a text entry in a user control exposing Text and WatermarkText as dependency properties.
 * Text binds two-way by default and updates its source on every change rather than on focus loss.
 * WatermarkText changes are copied onto the inner TxTEntry element, and ClearText resets Text to
 * null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// Interaction logic for IxledorTextBoxFilter.xaml
    /// </summary>
    public partial class IxledorTextBoxFilter : UserControl
    {
        #region Attributes

        public static readonly DependencyProperty TextProperty =
            DependencyProperty
            .Register(nameof(Text), typeof(string), typeof(IxledorTextBoxFilter),
            new FrameworkPropertyMetadata(OnTextChanged)
            {
                BindsTwoWayByDefault = true,
                DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            });

        public static readonly DependencyProperty WatermarkTextProperty =
            DependencyProperty
            .Register(nameof(WatermarkText),
            typeof(string), typeof(IxledorTextBoxFilter), new FrameworkPropertyMetadata(OnWatermarkTextChanged));
        #endregion Attributes
        #region Constructors

        public IxledorTextBoxFilter()
        {
            InitializeComponent();
        }

        #endregion Constructors
        #region Properties

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // SetCurrentValue changes the value without replacing a binding on the property,
                // so a two-way binding keeps working after the control sets Text itself.
                SetCurrentValue(TextProperty, value);
            }
        }

        public string WatermarkText
        {
            get
            {
                return (string)GetValue(WatermarkTextProperty);
            }
            set
            {
                SetCurrentValue(WatermarkTextProperty, value);
                // Values set through bindings or styles also reach this line, because
                // OnWatermarkTextChanged routes them through this setter.
                TxTEntry.LeftWatermarkText = value;
            }
        }
        #endregion Properties
        #region Methods
        private static void OnTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IxledorTextBoxFilter ctrl = (IxledorTextBoxFilter)d;
            var newText = (string)e.NewValue;
            // Writing back the value the property already holds does not raise this callback
            // again, since WPF only notifies on an actual change.
            ctrl.Text = newText;
        }

        private static void OnWatermarkTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IxledorTextBoxFilter ctrl = (IxledorTextBoxFilter)d;
            var newWatermarkText = (string)e.NewValue;
            ctrl.WatermarkText = newWatermarkText;
        }

        private void ClearText(object sender, RoutedEventArgs e)
        {
            // With the default two-way binding, the bound source receives null at once.
            Text = null;
        }
        #endregion Methods
    }
}
