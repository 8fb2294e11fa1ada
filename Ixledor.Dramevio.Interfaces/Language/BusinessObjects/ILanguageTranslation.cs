using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Language.BusinessObjects
{
    public interface ILanguageTranslation : ICommonBusinessObject
    {
            string Name { get; set; }
        string LocalTag { get; set; }
}
}
