/*
 * Holds a nullable decimal as editable text. GetValue parses the text back with decimal.TryParse
 * and yields null when parsing fails. SetValue formats an incoming value, optionally limiting the
 * digits after the point and trimming trailing zeros. A null or negative value clears the text
 * instead.
 */
namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class TextToDecimalValueViewModel : BaseTextToNumericValueViewModel<decimal?>
    {
        private readonly decimal? _decimalPlaces;
        private readonly bool _removeTrailingZeros;

        public TextToDecimalValueViewModel(bool allowsNull, decimal? initialValue = null, int? decimalPlaces = null, bool removeTrailingZeros = false)
            : base(allowsNull)
        {
            _removeTrailingZeros = removeTrailingZeros;
            _decimalPlaces = decimalPlaces.HasValue ? decimalPlaces.Value : null;
            SetValue(initialValue);
        }

        protected override bool GetValue(out decimal? value)
        {
            decimal temporary;

            bool bIsDecimal = decimal.TryParse(TextValue, out temporary);
            if (bIsDecimal)
            {
                value = temporary;
                return bIsDecimal;
            }

            value = null;
            return bIsDecimal;
        }

        public void SetValue(decimal? value)
        {
            if (value != null && value >= 0)
            {
                string sValue = value.ToString();

                if (_decimalPlaces != null)
                {
                    int pos = sValue.LastIndexOf('.');
                    // The separator is searched as '.', so a culture whose ToString uses another
                    // separator finds none and skips the decimal-place handling. pos > 0 also
                    // requires at least one digit before the point.
                    if (pos > 0)
                    {
                        string sDecimal = sValue.Remove(0, pos + 1);
                        // The cut fraction only decides which format is used; the number itself is
                        // rounded by ToString below, not cut.
                        if (sDecimal.Length > _decimalPlaces)
                        {
                            sDecimal = sDecimal.Substring(0, (int)_decimalPlaces.Value);
                        }

                        // For example, 3.001 with two places gives fraction "00", which parses to
                        // 0, so the format is "#0" and the text becomes "3". With 3.14159 the
                        // fraction is "14" and the format "#0.00" gives "3.14".
                        string conversion = (!string.IsNullOrEmpty(sDecimal) && decimal.Parse(sDecimal) > 0 ? "#0" + ("." + new string('0', (int)_decimalPlaces.Value)) : "#0");
                        sValue = double.Parse(sValue).ToString(conversion);
                    }
                }

                if (_removeTrailingZeros && sValue.IndexOf('.') > 0)
                {
                    // Keeps everything up to the last character that is not '0', so "3.50" becomes
                    // "3.5".
                    for (int ix = sValue.Length - 1; ix > 0; ix--)
                    {
                        if (sValue[ix] != '0')
                        {
                            sValue = sValue.Substring(0, ix + 1);
                            break;
                        }
                    }
                }

                TextValue = sValue;
            }
            else
            {
                TextValue = null;
            }
        }
    }
}
