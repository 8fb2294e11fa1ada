/*
 * Configures BaseWordMapper for XAML. Text from "<!--" through "-->" becomes Comment items, and
 * "xmlns", matched case-insensitively, gets the Namespace type; other words keep the default
 * value.
 */
using Ixledor.Common.Components.Syntaxer.BusinessObjects;
using Ixledor.Common.Components.Syntaxer.BusinessObjects.Common;
using Ixledor.Common.Components.Syntaxer.Enums;

namespace Ixledor.Common.Components.Syntaxer.BusinessLogic.Common
{
  public  class XamlWordParserManager : BaseWordMapper<XamlTypes>
  {
      private static WordType<XamlTypes>[] _wordTypes = new[]
      {
          new WordType<XamlTypes>("xmlns",XamlTypes.Namespace,true)
      };
      public XamlWordParserManager(string text):base(text,new []
      {
          new CommentMarker<XamlTypes>(XamlTypes.Comment,"<!--","-->")

      },_wordTypes)
      {
      }

      protected override void WordAdded(WordItem<XamlTypes> item)
      {
      }
  }
}
