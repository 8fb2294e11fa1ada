using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Language.BusinessObjects
{
    public interface ILanguageTranslatedText : ICommonBusinessObject
    {
            int LanguageTranslationId { get; set; }
        int LanguageStringId { get; set; }
        string Text { get; set; }
        string LanguageKey { get; set; }
}
}
