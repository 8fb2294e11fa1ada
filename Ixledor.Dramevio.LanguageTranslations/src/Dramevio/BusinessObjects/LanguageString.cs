/*
 * Holds a source language string with its key, type, text and version fields, plus optional
 * translation columns that are filled when it is read together with a translation.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Language.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class LanguageString : CommonBusinessObject, ILanguageString
    {
        public string LanguageKey { get; set; }
        public byte LanguageType { get; set; }
        public string Text { get; set; }
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public int Build { get; set; }
        public int Release { get; set; }

        public string TranslationName { get; set; }
        public int? LanguageTranslationId { get; set; }
        public string TranslatedText { get; set; }
        public int? LanguageTranslatedTextId { get; set; }
        public string DisplayText { get; set; }
        public string OriginalTranslatedText { get; set; }

        public string CurrentTranslatedText
        {
            // Falls back to the source Text only when TranslatedText is null, so a null
            // translation over "Save" gives "Save", but an empty translated string is returned as
            // it is.
            get { return TranslatedText ?? Text; }
        }
    }
}
