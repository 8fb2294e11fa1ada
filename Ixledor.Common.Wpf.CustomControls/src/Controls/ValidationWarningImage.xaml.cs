/*
 * Code-behind for a XAML-defined control that exposes an error message and a flag for showing full
 * validation. It only declares the two dependency properties and loads the markup, and the XAML
 * decides how they are displayed.
 */
using System.Windows;
using System.Windows.Data;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    public partial class ValidationWarningImage
    {
        public ValidationWarningImage()
        {
            InitializeComponent();
        }

        public string ErrorMessage
        {
            get => (string)GetValue(ErrorMessageProperty);
            set => SetValue(ErrorMessageProperty, value);
        }

        /// <summary>
        /// Binds two-way by default, and pushes each change back to the source at once instead of
        /// waiting for focus loss.
        /// </summary>
        public static readonly DependencyProperty ErrorMessageProperty =
            DependencyProperty.Register("ErrorMessage", typeof (string), typeof (ValidationWarningImage),
                new FrameworkPropertyMetadata()
                {
                    DefaultUpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                    BindsTwoWayByDefault = true
                });

        public bool ShowFullValidation
        {
            get => (bool)GetValue(ShowFullValidationProperty);
            set => SetValue(ShowFullValidationProperty, value);
        }

        /// <summary>
        /// Uses default metadata, so the value starts as false and binds one-way.
        /// </summary>
        public static readonly DependencyProperty ShowFullValidationProperty =
            DependencyProperty.Register("ShowFullValidation", typeof (bool), typeof (ValidationWarningImage),
                new FrameworkPropertyMetadata());
    }
}
