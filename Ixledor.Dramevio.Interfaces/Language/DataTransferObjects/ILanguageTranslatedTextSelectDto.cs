using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Language.DataTransferObjects
{
    public interface ILanguageTranslatedTextSelectDto : ICommonDataTransferObject, ILanguageTranslatedTextDto
    {
        string LanguageKey { get; set; }
        string OriginalText { get; set; }
        byte? LanguageType { get; set; }
        string LanguageTranslationName { get; set; }
}
}
