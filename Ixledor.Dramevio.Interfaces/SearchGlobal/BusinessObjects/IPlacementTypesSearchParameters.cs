using Ixledor.Common.Lib.Enums;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IPlacementTypesSearchParameters
    {
        IPlacementTypeSearchParameters ExternalPast { get; set; }
        IPlacementTypeSearchParameters ExternalCurrent { get; set; }
        IPlacementTypeSearchParameters ExternalFuture { get; set; }
        IPlacementTypeSearchParameters InternalPast { get; set; }
        IPlacementTypeSearchParameters InternalCurrent { get; set; }
        IPlacementTypeSearchParameters InternalFuture { get; set; }
            /// <summary>
        /// Placement type option, and, or no
        /// </summary>
        SearchValueType? PlacementTypeOption { get; set; }
}
}
