/*
 * Holds the value that each property's ToString writes into RTF.
 */
namespace Ixledor.Common.Components.Syntaxer.BusinessObjects.RichText
{
   public abstract class BaseRichTextProperty
   {
       protected string Text
       {
           get;
           set;
       }
   }
}
