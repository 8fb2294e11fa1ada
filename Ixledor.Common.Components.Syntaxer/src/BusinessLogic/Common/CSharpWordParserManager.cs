using Ixledor.Common.Components.Syntaxer.BusinessObjects.Common;
using Ixledor.Common.Components.Syntaxer.Enums;

namespace Ixledor.Common.Components.Syntaxer.BusinessLogic.Common
{
   public class CSharpWordParserManager : BaseWordMapper<CSharpTypes>
   {
       private static readonly WordType<CSharpTypes>[] WordTypes = new[]
       {
           new WordType<CSharpTypes>("public",CSharpTypes.Public,true),
           new WordType<CSharpTypes>("private",CSharpTypes.Private,true),
           new WordType<CSharpTypes>("protected",CSharpTypes.Protected,true)

       };

       /// <summary>
       /// Both markers are typed BlockComment. The "//" marker ends at "\n", so lines ending
       /// in either "\r\n" or a lone '\n' close the comment.
       /// </summary>
       public CSharpWordParserManager(string text):base(text, new []
       {
           new CommentMarker<CSharpTypes>(CSharpTypes.BlockComment,"/*","*/"), 
           new CommentMarker<CSharpTypes>(CSharpTypes.BlockComment,"//","\n"), 
       }, WordTypes)
       {
           
       }

       protected override void WordAdded(WordItem<CSharpTypes> item)
       {
       }


   }
}
