using System;
using System.Globalization;
using System.Windows.Data;

namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    /// <summary>
    /// True when the bound value is EnumValue; setting true back gives EnumValue, false leaves the
    /// source alone.
    /// </summary>
    public class EnumToBooleanConverter : IValueConverter
    {
        public object EnumValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.Equals(EnumValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isChecked && isChecked ? EnumValue : Binding.DoNothing;
        }
    }
}
