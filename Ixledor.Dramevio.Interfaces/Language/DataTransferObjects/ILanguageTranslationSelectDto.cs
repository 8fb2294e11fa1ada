using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Language.DataTransferObjects
{
    public interface ILanguageTranslationSelectDto : ICommonDataTransferObject
    {
            string Name { get; set; }
        string LocalTag { get; set; }
}
}
