using System;
using System.Collections.Generic;
using Ixledor.Common.Components.Syntaxer.BusinessObjects.Common;

namespace Ixledor.Common.Components.Syntaxer.BusinessLogic.Common
{
    public abstract class BaseWordMapper<TTypes>
    {

        private readonly string _text;
        private readonly int _length;
        /// <summary>
        /// Cursor shared by ParseText, the extractors, NextChar and CurrentChar; it is the position
        /// of the character being examined.
        /// </summary>
        private int _index;
        private readonly List<WordItem<TTypes>> _wordItems = new List<WordItem<TTypes>>();
        private IEnumerable<char> _validChars = new[] { '_',' '};
        private readonly CommentMarker<TTypes>[] _commentMarkers;
        /// <summary>
        /// May be null; AddWord then treats it as an empty map, and words keep the default value of
        /// TTypes.
        /// </summary>
        private WordType<TTypes>[] _wordTypeMap;
        protected char CurrentChar {
            get
            {
                return _text[_index];
            }
        }

        /// <summary>
        /// Called once per item, in text order. Because the base constructor runs ParseText, the
        /// first calls come before the subclass constructor body has run.
        /// </summary>
        protected abstract void WordAdded(WordItem<TTypes> item);

        /// <summary>
        /// Returns the internal list itself, so changes made through it alter the mapper's results.
        /// </summary>
        public IList<WordItem<TTypes>> WordItems
        {
            get { return _wordItems; }
        }

        /// <summary>
        /// text must not be null, since its Length is read here; commentMarkers may be null.
        /// Parsing runs here, so WordItems is already filled when construction returns.
        /// </summary>
        public BaseWordMapper(string text, CommentMarker<TTypes>[] commentMarkers, WordType<TTypes>[] wordTypeMap)
        {
            _text = text;
            _commentMarkers = commentMarkers;
            _length = text.Length;
            _wordTypeMap = wordTypeMap;
            ParseText();
        }

        /// <summary>
        /// Each call restarts at the first character but appends to WordItems without clearing it.
        /// Example: for "int x;" the loop adds "int" at 0 on reaching the space and "x" at 4 on
        /// reaching ';'; startIndex then equals the length, so the final check adds nothing.
        /// </summary>
        public void ParseText()
        {
            _index = 0;
            int startIndex = 0;
            while (_index < _length)
            {
                char ch = _text[_index];
                // A configured marker moves _index to the end of a comment, and the next word
                // starts after it.
                if (CheckCommentExtraction(ch))
                {
                    startIndex = _index + 1;
                    _index++;
                    continue;
                }
                switch (ch)
                {
                    case '/':
                        // After a built-in extractor, _index is on the comment's last character,
                        // so startIndex points just past the comment.
                        if (NextChar() == '*')
                        {
                            ExtractBlockComment();
                            startIndex = _index + 1;
                        }
                        else if (NextChar() == '/')
                        {
                            ExtractLineComment();
                            startIndex = _index + 1;
                        }
                        else
                        {
                            // A '/' that opens no comment is handled like any other separator.
                            goto default;
                        }
                        break;

                    case '<':
                        if (NextChar() == '!' && NextChar(1) == '-' && NextChar(2) == '-')
                        {
                            ExtractXamlComment();
                            startIndex = _index + 1;
                        }
                        else
                        {
                            goto default;
                        }
                        break;
                    default:
                        // shortest check
                        if (!IsValidChar(ch))
                        {
                            // Consecutive separators leave startIndex equal to _index, so no empty
                            // words are added.
                            if (startIndex < _index)
                            {
                                AddWord(startIndex, _index);
                            }
                            startIndex = _index + 1;
                        }
                        break;
                }

                _index++;
            }

            // Adds a word that runs to the end of the text. After a comment that ends on the last
            // character, startIndex is past the end and nothing is added.
            if (startIndex < _length)
            {
                AddWord(startIndex, _length);
            }
        }


        /// <summary>
        /// A marker is matched only when at least one character follows it.
        /// </summary>
        private bool CheckCommentExtraction(char ch)
        {
            if (_commentMarkers == null)
            {
                return false;
            }

            foreach (var marker in _commentMarkers)
            {
                // Only markers whose first character equals ch are compared in full, and the first
                // matching marker in array order wins.
                if (ch == marker.Start[0])
                {
                    int startLengt = marker.Start.Length;
                    if (_index + startLengt < _length)
                    {
                        bool markerFound = true;
                        for (int i = 0; i < startLengt; i++)
                        {
                            if (marker.Start[i] != _text[_index + i])
                            {
                                markerFound = false;
                                break;
                            }
                        }

                        if (markerFound)
                        {
                            // _index lands on the last character of the end marker, or on the
                            // last character of the text when there is no end.
                            int index = GetCommentEndIndex(marker);
                            int end = Math.Min(index + marker.End.Length, _length);
                            var item = new WordItem<TTypes>(_text.Substring(_index, end - _index), true) { Index = _index, WordType = marker.CommentType };
                            AddWordItem(item);
                            _index = end - 1;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the index of End's first character, searching only after Start, or the last
        /// index of the text when End never appears. An End cut short by the end of the text does
        /// not count.
        /// </summary>
        private int GetCommentEndIndex(CommentMarker<TTypes> marker)
        {
            for (int i = _index + marker.Start.Length; i < _length; i++)
            {
                if (_text[i] == marker.End[0])
                {
                    bool endFound = true;
                    for (int j = 0; j < marker.End.Length; j++)
                    {
                        if (i + j > _length - 1 || marker.End[j] != _text[i + j])
                        {
                            endFound = false;
                            break;
                        }
                    }

                    if (endFound)
                    {
                        return i;
                    }
                }
            }

            return _length - 1;
        }


        private void AddWord(int startIndex, int endIndex)
        {
            var item = new WordItem<TTypes>(_text.Substring(startIndex, endIndex - startIndex), false) { Index = startIndex };
            // When several map entries match, each assignment overwrites the previous one, so the
            // last match sets the type.
            foreach (var wordType in _wordTypeMap ?? new WordType<TTypes>[0])
            {
                if (wordType.Equals(item.Word))
                {
                    item.WordType = wordType.Type;
                }
            }
            AddWordItem(item);
        }

        /// <summary>
        /// Called with _index on the '&lt;' of "&lt;!--", and the search for "--&gt;" starts from
        /// that same position.
        /// </summary>
        private void ExtractXamlComment()
        {
            int index = _index;
            while (_index < _length)
            {
                if (_text[_index] == '-' && NextChar() == '-' && NextChar(1) == '>')
                {
                    _index += 2;
                    break;
                }

                _index++;
            }

            // _index stops on the final '>', which the item keeps. An unclosed comment runs to the
            // end of the text.
            var item = new WordItem<TTypes>(_text.Substring(index, Math.Min(_index + 1, _length) - index), true) { Index = index };
            AddWordItem(item);
        }

        /// <summary>
        /// Stops with _index on the line break; for "\r\n" it moves onto the '\n', so ParseText's
        /// increment steps past the whole break. The item covers the characters up to, but not
        /// including, _index. Without a break it runs to the end of the text.
        /// </summary>
        private void ExtractLineComment()
        {
            int index = _index;
            while (_index < _length && (_text[_index] != '\r' && _text[_index] != '\n'))
            {
                _index++;
            }

            if (NextChar() == '\n')
            {
                _index++;
            }

            var item = new WordItem<TTypes>(_text.Substring(index, _index - index), true) { Index = index };
            AddWordItem(item);

        }

        private void ExtractBlockComment()
        {
            int index = _index;
            while (_index < _length && !(_text[_index] == '*' && NextChar() == '/'))
            {
                _index++;
            }

            if (_index >= _length)
            {
                // An unclosed comment runs to the end of the text, with _index on its last
                // character.
                _index = _length - 1;
            }
            else
            {
                _index++;
            }

            var item = new WordItem<TTypes>(_text.Substring(index, _index + 1 - index), true) { Index = index };
            AddWordItem(item);
        }

        /// <summary>
        /// Returns the character offset + 1 positions after the cursor, or null when that position
        /// is past the end. NextChar() is the next character and NextChar(1) is the one after it.
        /// </summary>
        public char? NextChar(int offset = 0)
        {

            if (_index + offset + 1 >= _length)
            {
                return null;
            }
            return _text[_index + offset + 1];
        }

        /// <summary>
        /// Word characters are those that lower-case to a–z, plus digits and '_'. Everything else,
        /// including spaces, splits words.
        /// </summary>
        private bool IsValidChar(char ch)
        {
            // ReSharper disable once StringLiteralTypo
            ch = char.ToLower(ch);
            if ((ch >= 'a' && ch <= 'z')  || (ch >= '0' && ch <= '9') || ch == '_')
            {
                // not sure about '_ ' chars being valid for t-sql
                return true;
            }
            return false;
        }

        /// <summary>
        /// The item is stored before WordAdded runs, so the hook already finds it in WordItems.
        /// </summary>
        private void AddWordItem(WordItem<TTypes> item )
        {
            _wordItems.Add(item);
            WordAdded(item);
        }
    }
}
