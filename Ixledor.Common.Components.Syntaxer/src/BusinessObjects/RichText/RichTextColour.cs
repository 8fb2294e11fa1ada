/*
 * Writes the RTF colour switch for a colour table index, e.g. 2 gives \cf2; the digits use the
 * invariant culture.
 */
using System.Globalization;

namespace Ixledor.Common.Components.Syntaxer.BusinessObjects.RichText
{
    public class RichTextColour : BaseRichTextProperty
    {
        public RichTextColour(int colourIndex)
        {
            this.Text = colourIndex.ToString(CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return string.Format(@"\cf{0}", Text);
        }
    }
}
