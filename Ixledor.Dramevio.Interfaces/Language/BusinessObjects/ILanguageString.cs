using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Language.BusinessObjects
{
    public interface ILanguageString : ICommonBusinessObject
    {
            string LanguageKey { get; set; }
        byte LanguageType { get; set; }
        string Text { get; set; }
        int MajorVersion { get; set; }
        int MinorVersion { get; set; }
        int Build { get; set; }
        int Release { get; set; }
        int? LanguageTranslatedTextId { get; set; }
        string TranslatedText { get; set; }
}
}
