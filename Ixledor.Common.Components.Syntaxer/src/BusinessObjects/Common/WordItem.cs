/*
 * One token produced by BaseWordMapper: its text, start index, type and comment flag, with helpers
 * for its inclusive range.
 */
using System;

namespace Ixledor.Common.Components.Syntaxer.BusinessObjects.Common
{
   public  class WordItem<TTypes>
   {
       public WordItem(string word,bool isComment)
       {
           Word = word;
           IsComment = isComment;
       }

       private int _length;
       public string Word { get; set; }
        public int Index { get; set; }

        public TTypes WordType { get; set; }

        public int Length
        {
            get
            {
                // The first non-zero length is cached, so setting Word afterwards leaves Length
                // and EndIndex unchanged.
                if (_length == 0)
                {
                    _length = Word.Length;
                }
                return _length;
            }
        }

        public int EndIndex
        {
            get
            {
                // indexes are zero based
                return (Index + Length) - 1;
            }
        }

        public bool IsComment
        {
            get;
            private set;
        }


        /// <summary>
        /// Ranges are inclusive: [2..4] overlaps [4..6] but not [5..6].
        /// </summary>
        public bool Overlaps(WordItem<TTypes> wordItem)
        {
            return wordItem.EndIndex >= Index && !(wordItem.Index > EndIndex);
        }

        /// <summary>
        /// Compares only the Word text, not position or type; by default case is ignored under the
        /// current culture.
        /// </summary>
        public bool Equals(WordItem<TTypes> wordItem,bool caseInsensitive = true)
        {
            return string.Equals(wordItem.Word, Word, caseInsensitive ? System.StringComparison.CurrentCultureIgnoreCase : System.StringComparison.Ordinal);
        }
    }
}
