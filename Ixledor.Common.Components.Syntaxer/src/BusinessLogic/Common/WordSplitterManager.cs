/*
 * Splits text into Word entries, each holding a run of ASCII letters, digits and '_' with its
 * start position, and handles no comments. Word stores an inclusive range. WordSplitterManager
 * fills its list through BuildList, either from the constructor or in later calls.
 */
using System.Collections.Generic;

namespace Ixledor.Common.Components.Syntaxer.BusinessLogic.Common
{
    public class Word
    {
        public Word(string text, int startIndex)
        {
            Text = text;
            // Length is fixed here, so later changes to Text leave Length and EndIndex unchanged;
            // null or empty text gives 0.
            Length = !string.IsNullOrEmpty(text) ? text.Length : 0;
            StartIndex = startIndex;
        }

        public string Text
        {
            get;
            set;
        }

        public int StartIndex
        {
            get;
            set;
        }

        public int Length
        {
            get;
            private set;
        }

        public int EndIndex
        {
            get
            {
                // Inclusive last index: a word of length 3 at 5 ends at 7, and an empty word ends
                // at StartIndex - 1.
                return StartIndex + Length - 1;
            }
        }
    }



    public class WordSplitterManager
    {
        private int _index = 0;
        private int _length;
        private string _text;
        private readonly List<Word> _wordList = new List<Word>();

        public WordSplitterManager(string text)
        {
            if(!string.IsNullOrEmpty(text))
            {
               BuildList(text);
            }
        }

        /// <summary>
        /// The list is cleared first, so null or empty text leaves Words empty. Example: "  ab,c"
        /// skips to index 2, adds "ab" at 2 on reaching ',', then adds "c" at 5 after the loop.
        /// </summary>
        public void BuildList(string text)
        {
            _wordList.Clear();
            if(string.IsNullOrEmpty(text))
            {
                return;
            }
            _text = text;
            _length = text.Length;
            _index = 0;
            var startIndex = 0;
            MoveToValidChar();
            startIndex = _index;
            while(_index < _length)
            {
                var ch = _text[_index];
                if(!IsValidChar(ch))
                {
                    if(startIndex < _index)
                    {
                        AddWord(startIndex,_index);
                    }
                    startIndex = _index  + 1;
                }
                _index++;
            }
            if(startIndex < _index)
            {
                AddWord(startIndex,_index);
            }
        }

        private void MoveToValidChar()
        {
            while(_index < _length && !IsValidChar(_text[_index]))
            {
                _index++;
            }
        }

        private bool IsValidChar(char ch)
        {
            // ReSharper disable once StringLiteralTypo
            ch = char.ToLower(ch);
            if ((ch >= 'a' && ch <= 'z')  || (ch >= '0' && ch <= '9') || ch == '_')
            {
                return true;
            }
            return false;
        }

        private void AddWord(int startIndex, int endIndex)
        {
            var text = _text.Substring(startIndex, endIndex - startIndex);
            _wordList.Add(new Word(text,startIndex));
        }

        /// <summary>
        /// Returns the internal list, which the next BuildList call clears and refills.
        /// </summary>
        public List<Word> Words
        {
            get
            {
                return _wordList;
            }
        }
    }
}
