/*
 * One entry of the mapper's word type map. A word equal to Word gets Type, compared either
 * ignoring case under the current culture or ordinally, depending on the constructor flag.
 */
using System;
using Ixledor.Common.Components.Syntaxer.Enums;

namespace Ixledor.Common.Components.Syntaxer.BusinessObjects.Common
{
    public class WordType<TTypes>
    {
        private bool _isCaseInsensitive;

        public WordType(string word, TTypes type,bool isCaseInsensitive)
        {
            Type = type;
            Word = word;
            _isCaseInsensitive = isCaseInsensitive;
        }

        public TTypes Type { get;private set; }

        public string Word { get;private set; }

        public bool Equals(string str)
        {
            return string.Equals(str, Word,
                _isCaseInsensitive
                    ? StringComparison.CurrentCultureIgnoreCase
                    : StringComparison.Ordinal);
        }
    }
}
