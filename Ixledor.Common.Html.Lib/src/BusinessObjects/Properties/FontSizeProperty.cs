using System.Globalization;
using Ixledor.Common.Html.Lib.BusinessObjects.Base;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class FontSizeProperty : BaseHtmlProperty
    {
        public FontSizeProperty(double value)
        {
            // Rounded to two decimals with the invariant culture, e.g. 12.345 gives "12.35px".
            Value = value.ToString("0.##", CultureInfo.InvariantCulture);
            Name = "font-size";
            UsePixelSuffix = true;
        }
    }
}
