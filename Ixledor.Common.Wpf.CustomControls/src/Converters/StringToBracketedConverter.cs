/*
 * Wraps a bound string in the bracket kind chosen by Bracket, with PaddingSpaces spaces between
 * each bracket and the text, substituting DefaultEmptyText for missing text.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace Ixledor.Common.Wpf.CustomControls.Converters {
    public class StringToBracketedConverter : MarkupExtension, IValueConverter {

        public BracketType Bracket { get; set; }
        
        /// <summary>
        /// Remove the result if the text is empty!
        /// </summary>
        public bool ExcludeIfEmpty { get; set; } = true;

        /// <summary>
        /// Number of spaces outside the brackets
        /// </summary>
        public int PaddingSpaces { get; set; }

        /// <summary>
        /// If this property is set and the value is empty - Default Empty Text is returned instead
        /// </summary>
        public string DefaultEmptyText { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Non-string values become null here and are treated as empty.
            var strValue = value as string;

            if (string.IsNullOrEmpty(strValue))
                strValue = DefaultEmptyText;

            // Reached only when DefaultEmptyText is also unset or empty; then ExcludeIfEmpty
            // either drops the result to "" or keeps empty brackets, such as "()" for Round with
            // no padding.
            if (string.IsNullOrEmpty(strValue)) {
                if (ExcludeIfEmpty)
                    return "";
                strValue = "";
            }

            // A negative PaddingSpaces makes the string constructor throw
            // ArgumentOutOfRangeException.
            var pad = PaddingSpaces == 0 ? "" : new string(' ', PaddingSpaces);

            switch (Bracket) {
                case BracketType.Round:
                    return $"({pad}{strValue}{pad})";
                case BracketType.Square:
                    // For "abc" with PaddingSpaces 2 this gives "[  abc  ]".
                    return $"[{pad}{strValue}{pad}]";
                case BracketType.Brace:
                    // Doubled braces escape in interpolated strings, so this yields "{abc}" with
                    // no padding.
                    return $"{{{pad}{strValue}{pad}}}";
                case BracketType.Angular:
                    return $"<{pad}{strValue}{pad}>";
                default:
                    throw new ArgumentOutOfRangeException();
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
