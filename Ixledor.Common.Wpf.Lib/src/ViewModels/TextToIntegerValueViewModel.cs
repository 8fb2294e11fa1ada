/*
 * Holds an int as text, parsed back with int.TryParse; a null initial value leaves the text unset.
 */
namespace Ixledor.Common.Wpf.Lib.ViewModels
{
    public class TextToIntegerValueViewModel : BaseTextToNumericValueViewModel<int>
    {
        public TextToIntegerValueViewModel(bool allowsNull, int? initialValue) : base(allowsNull)
        {
            if (initialValue != null)
            {
                TextValue = initialValue.ToString();
            }
        }

        protected override bool GetValue(out int value)
        {
            return int.TryParse(TextValue, out value);
        }
    }
}
