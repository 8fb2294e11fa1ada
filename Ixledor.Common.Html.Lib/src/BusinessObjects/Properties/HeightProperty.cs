/*
 * Produces a "height" declaration in pixels; the invariant culture keeps a decimal point, so 12.5
 * renders as "height: 12.5px;".
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using System.Globalization;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class HeightProperty : BaseHtmlProperty
    {
        public HeightProperty(double height)
        {
            UsePixelSuffix = true;
            Value = height.ToString(CultureInfo.InvariantCulture);
            Name = "height";
        }
    }
}
