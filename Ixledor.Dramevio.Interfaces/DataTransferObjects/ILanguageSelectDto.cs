using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface ILanguageSelectDto : ICommonDataTransferObject, ILanguageDto
    {
}
}
