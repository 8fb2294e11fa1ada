using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Language.DataTransferObjects
{
    public interface ILanguageTranslationSelectDto : ICommonDataTransferObject, ILanguageTranslationDto
    {
}
}
