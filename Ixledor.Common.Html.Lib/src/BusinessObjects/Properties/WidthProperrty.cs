/*
 * Produces a "width" declaration in pixels using the invariant culture, so 120.5 renders as
 * "width: 120.5px;" whatever the current culture.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;
using System.Globalization;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class WidthProperrty : BaseHtmlProperty
    {
        public WidthProperrty(double width)
        {
            UsePixelSuffix = true;
            Value = width.ToString(CultureInfo.InvariantCulture);
            Name = "width";
        }
    }
}
