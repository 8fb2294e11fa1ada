/*
 * Flips positive byte, int, double and decimal values to their negatives and leaves zero and
 * negatives unchanged, with doubles also rescaled by PercentageOf.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Ixledor.Common.Wpf.CustomControls.Converters {
    public class NegativePositiveConverter : MarkupExtension, IValueConverter {

        public double PercentageOf { get; set; } = 100;

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is byte) {
                var v = (byte)value;
                // Unary minus promotes the byte to int, so 5 returns int -5 and 0 returns int 0.
                return v > 0 ? -v : v;
            }
            if (value is int) {
                var v = (int)value;
                return v > 0 ? -v : v;
            }

            if (value is double) {
                var v = (double)value;
                v = v > 0 ? -v : v;

                // Scaling runs only when PercentageOf is more than 0.01 from 100; with
                // PercentageOf 50, a value of 40 becomes -40 / 100 * 50 = -20.
                if (Math.Abs(this.PercentageOf - 100) > 0.01)
                    v = v / 100 * this.PercentageOf;

                return v;
            }
            if (value is decimal) {
                var v = (decimal)value;
                return v > 0 ? -v : v;
            }

            // Null and any other type throw.
            throw new IndexOutOfRangeException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
