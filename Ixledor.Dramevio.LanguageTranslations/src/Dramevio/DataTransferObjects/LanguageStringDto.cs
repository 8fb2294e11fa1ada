/*
 * Carries a language string's key, byte-sized type, source text and four version numbers, which
 * LanguageStringDao sends as parameters on Insert and Update.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Language.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class LanguageStringDto : CommonDataTransferObject, ILanguageStringDto
    {
        public string LanguageKey { get; set; }
        public byte LanguageType { get; set; }
        public string Text { get; set; }
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public int Build { get; set; }
        public int Release { get; set; }
    }
}
