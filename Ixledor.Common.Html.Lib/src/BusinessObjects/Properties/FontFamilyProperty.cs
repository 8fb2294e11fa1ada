/*
 * Fixes the declaration name to "font-family" and leaves value handling to BaseHtmlProperty.
 */
using Ixledor.Common.Html.Lib.BusinessObjects.Base;

namespace Ixledor.Common.Html.Lib.BusinessObjects.Properties
{
    public class FontFamilyProperty : BaseHtmlProperty
    {
        public FontFamilyProperty()
        {
            Name = "font-family";
        }
    }
}
