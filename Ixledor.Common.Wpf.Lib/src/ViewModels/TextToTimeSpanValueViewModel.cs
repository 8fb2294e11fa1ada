/*
 * Holds a TimeSpan as text and parses it back with TimeSpan.TryParse.
 */
using System;

namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class TextToTimeSpanValueViewModel : BaseTextToNumericValueViewModel<TimeSpan>
    {
        public TextToTimeSpanValueViewModel(bool allowsNull) : base(allowsNull)
        {
        }

        protected override bool GetValue(out TimeSpan value)
        {
            return TimeSpan.TryParse(TextValue, out value);
        }
    }
}
