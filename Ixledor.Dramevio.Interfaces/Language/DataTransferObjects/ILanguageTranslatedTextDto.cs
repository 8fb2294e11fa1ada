using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Language.DataTransferObjects
{
    public interface ILanguageTranslatedTextDto : ICommonDataTransferObject
    {
            int LanguageTranslationId { get; set; }
        int LanguageStringId { get; set; }
        string Text { get; set; }
}
}
