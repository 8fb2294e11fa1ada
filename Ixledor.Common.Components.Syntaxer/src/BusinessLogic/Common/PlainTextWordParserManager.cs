using Ixledor.Common.Components.Syntaxer.BusinessObjects.Common;
using Ixledor.Common.Components.Syntaxer.Enums;

namespace Ixledor.Common.Components.Syntaxer.BusinessLogic.Common
{
    /// <summary>
    /// Comment markers and keywords come from the caller; null markers disable marker-based comment
    /// detection.
    /// </summary>
    public class PlainTextWordParserManager : BaseWordMapper<PlainTextTypes>
    {
        public PlainTextWordParserManager(string text, CommentMarker<PlainTextTypes>[] commentMarkers, WordType<PlainTextTypes>[] wordTypeMap) : base(text, commentMarkers, wordTypeMap)
        {
        }

        protected override void WordAdded(WordItem<PlainTextTypes> item)
        {
        }
    }
}
