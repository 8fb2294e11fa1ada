/*
 * One RTF colour table entry. Definition writes the components with a closing semicolon, e.g.
 * \red163\green21\blue21;, and Name is the key that RichTextHighlighter looks colours up by.
 */
namespace Ixledor.Common.Components.Syntaxer.BusinessObjects.RichText
{
    public class RtfColourDefinition
   {

       public RtfColourDefinition( byte red, byte green, byte blue, string name)
       {
           Red = red;
           Green = green;
           Blue = blue;
           Name = name;
       }

       public string Name { get; private set; }

       public byte Red { get;private set; }

        public byte Green { get;private set; }

        public byte Blue { get;private set; }
        
       public string Definition
       {
           get
           {
               return string.Format(@"\red{0}\green{1}\blue{2};", Red, Green, Blue);
           }
       }
   }
}
