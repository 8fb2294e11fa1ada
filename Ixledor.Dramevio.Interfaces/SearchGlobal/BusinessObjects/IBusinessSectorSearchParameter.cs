using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IBusinessSectorSearchParameter
    {
            SearchValueType SectorTypeOption { get; }
        bool SearchIncludePublicSector { get; }
        bool SearchIncludePrivateSector { get; }
        bool SearchIncludeNotForProfitSector { get; }
}
}
