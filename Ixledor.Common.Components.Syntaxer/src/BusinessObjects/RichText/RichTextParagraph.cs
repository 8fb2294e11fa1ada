/*
 * Wraps the text, unchanged, in an RTF group as one paragraph, e.g. {\pard Hi\par}.
 */
namespace Ixledor.Common.Components.Syntaxer.BusinessObjects.RichText
{
    public class RichTextParagraph:BaseRichTextProperty
    {
        public RichTextParagraph(string text)
        {
            this.Text = text;
        }

        public override string ToString()
        {
            return string.Format(@"{{\pard {0}\par}}",Text); 
        }
    }
}
