/*
 * Writes an RTF font size in half-points, e.g. 24 gives "\fs24 " for 12 points.
 */
using System.Globalization;

namespace Ixledor.Common.Components.Syntaxer.BusinessObjects.RichText
{
    public class RichTextFontSize : BaseRichTextProperty
    {
        public RichTextFontSize( int size)
        {
            this.Text = size.ToString(CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return string.Format(@"\fs{0} ", Text);
        }
    }
}
