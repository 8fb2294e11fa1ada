using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IAlternateLanguageNameSelectDto : ICommonDataTransferObject, IAlternateLanguageNameDto
    {
        string LanguageName { get; set; }
}
}
