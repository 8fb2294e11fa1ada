/*
 * Declares no members beyond those inherited from BaseRichTextProperty.
 */
namespace Ixledor.Common.Components.Syntaxer.BusinessObjects.RichText
{
    public class RichTextFont:BaseRichTextProperty
    {
        
    }
}
