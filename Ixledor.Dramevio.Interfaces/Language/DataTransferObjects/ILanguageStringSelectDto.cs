using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Language.DataTransferObjects
{
    public interface ILanguageStringSelectDto : ICommonDataTransferObject, ILanguageStringDto
    {
        string TranslationName { get; set; }
        /// <summary>
        /// Null when no translation is joined for this row.
        /// </summary>
        int? LanguageTranslationId { get; set; }
        string TranslatedText { get; set; }
        int? LanguageTranslatedTextId { get; set; }
        string DisplayText { get; set; }
}
}
