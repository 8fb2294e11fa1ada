using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Language.DataTransferObjects
{
    public interface ILanguageTranslationDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string LocalTag { get; set; }
}
}
