using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Ixledor.Common.Wpf.CustomControls.Converters
{
    /// <summary>
    /// Collapsed for null, Visible for any other value.
    /// </summary>
    public class NullToCollapsedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
