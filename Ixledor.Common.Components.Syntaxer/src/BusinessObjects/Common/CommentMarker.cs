/*
 * One comment syntax: the mapper gives text from Start through End the CommentType, and it indexes
 * the first character of both strings.
 */
namespace Ixledor.Common.Components.Syntaxer.BusinessObjects.Common
{
   public class CommentMarker<TTypes>
    {
       public CommentMarker(TTypes commentType,string start,string end)
       {
           this.CommentType = commentType;
           Start = start;
           End = end;
       }

       public TTypes CommentType { get; set; }
       public string Start { get;set; }

        public string End { get;set; }
    }
}
