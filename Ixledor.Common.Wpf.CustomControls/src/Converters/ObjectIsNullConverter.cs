/*
 * Tells whether a bound value counts as null, returning IsNullValue when it does and its negation
 * otherwise, so the same converter can feed either a true-when-null or a false-when-null binding.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Ixledor.Common.Wpf.CustomControls.Converters {
    public class ObjectIsNullConverter : MarkupExtension, System.Windows.Data.IValueConverter {
        /// <summary>
        /// Value to return when the object is null
        /// </summary>
        public bool IsNullValue { get; set; }
        /// <summary>
        /// True by default. if false - Empty strings are accepted
        /// </summary>
        public bool IsNullIfEmpty { get; set; } = true;

        public ObjectIsNullConverter() {
            IsNullValue = true;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            var isNull = this.IsNullValue;

            // Non-strings are tested only against null; strings also count as null when empty,
            // unless IsNullIfEmpty is false.
            if (!(value is string str))
                return value == null ? isNull : !isNull;

            // With IsNullValue false, "" gives false and "abc" gives true.
            return this.IsNullIfEmpty && string.IsNullOrEmpty(str) ? isNull : !isNull;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }
    }
}
