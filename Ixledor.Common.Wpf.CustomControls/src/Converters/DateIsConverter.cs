/*
 * Turns a bound date into a bool for the test chosen by DateOption: today, before today, after
 * now, or absent; ProvideValue returns the instance so XAML can declare it inline.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Ixledor.Common.Wpf.CustomControls.Converters {
    public class DateIsConverter : MarkupExtension, IValueConverter  {
        public DateConverterOption DateOption { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Non-DateTime values become null, failing every date test and passing IsNull.
            var val = value as DateTime?;

            switch (DateOption) {
                case DateConverterOption.IsToday:
                    return (val != null && val >= DateTime.Today && val < DateTime.Today.AddDays(1));

                // Compares with midnight, not now: at 15:00 a time of 10:00 today is neither past
                // nor future.
                case DateConverterOption.IsPast:
                    return (val != null && val < DateTime.Today);

                case DateConverterOption.IsFuture:
                    return (val != null && val > DateTime.Now);
                
                case DateConverterOption.IsNull:
                    return (val == null);
                default:
                    return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {

            throw new NotImplementedException();
        }
    }


}
