/*
 * Holds three settings as WPF dependency properties, so XAML can set or bind them; each CLR
 * property only reads or writes its registered property.
 */
namespace Ixledor.Common.Wpf.Lib.ValidationRules
{
    using System.Windows;

    /// <summary>
    /// As a DependencyObject, instances can only be read or written on the thread that created
    /// them.
    /// </summary>
    public class BaseIxledorValidationRuleWrapper : DependencyObject
    {
        /// <summary>
        /// The metadata gives no default or change callback, so the value starts as false.
        /// </summary>
        public static readonly DependencyProperty IsRequiredProperty = DependencyProperty.Register(nameof(IsRequired), typeof(bool), typeof(BaseIxledorValidationRuleWrapper), new FrameworkPropertyMetadata());

        public static readonly DependencyProperty IsSelectedItemValidProperty = DependencyProperty.Register(nameof(IsSelectedItemValid), typeof(bool), typeof(BaseIxledorValidationRuleWrapper), new FrameworkPropertyMetadata());

        /// <summary>
        /// With no default in the metadata, the message starts as null.
        /// </summary>
        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register(nameof(ErrorMessage), typeof(string), typeof(BaseIxledorValidationRuleWrapper), new FrameworkPropertyMetadata());

        public bool IsRequired
        {
            // The unboxing cast holds because registration restricts stored values to bool.
            get => (bool)GetValue(IsRequiredProperty);
            set => SetValue(IsRequiredProperty, value);
        }

        public bool IsSelectedItemValid
        {
            get => (bool)GetValue(IsSelectedItemValidProperty);
            set => SetValue(IsSelectedItemValidProperty, value);
        }

        public string ErrorMessage
        {
            get => (string)GetValue(ErrorMessageProperty);
            set => SetValue(ErrorMessageProperty, value);
        }
    }
}
