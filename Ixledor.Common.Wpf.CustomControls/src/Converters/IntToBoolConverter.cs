using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Ixledor.Common.Wpf.CustomControls.Converters {
    /// <summary>
    /// This converter will convert an Integer to a Boolean value. By default only 1 becomes true; if AnyPositiveInteger is set, any Integer greater than 0 becomes true. All others become false.
    /// </summary>
    [ValueConversion(typeof(int?), typeof(bool))]
    public class IntToBoolConverter : MarkupExtension, IValueConverter {
        
        public bool AnyPositiveInteger = false;

        /// <summary>
        /// Converts the integer to a boolean.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Target Type.</param>
        /// <param name="parameter">Converter Parameter</param>
        /// <param name="culture">Culture.</param>
        /// <returns>Boolean - True if value is 1 (or > 0 when AnyPositiveInteger is set), else False.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Null and any non-int value, including long or string, give false.
            if (!(value is int?)) return false;

            int? val = (int?)value;
            if (val == 0) return false;
            // With AnyPositiveInteger set, 5 gives true and -3 gives false. Without it, only 1
            // gives true.
            if (AnyPositiveInteger) return val > 0;
            return val == 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            if (!(value is bool))
                return false;

            bool val = (bool)value;

            // true gives 1 and false gives 0. A non-bool input returns the boolean false rather
            // than an int.
            return val == true ? 1 : 0;
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

    }
}
