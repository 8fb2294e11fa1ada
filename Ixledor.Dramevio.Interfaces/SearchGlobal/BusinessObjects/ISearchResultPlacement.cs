using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchResultPlacement : ICommonBusinessObject
    {
            IPlacementTradeDetails PlacementTradeDetails { get; set; }
}
}
