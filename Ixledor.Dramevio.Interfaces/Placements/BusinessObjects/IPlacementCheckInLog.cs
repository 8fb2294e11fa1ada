using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacementCheckInLog : ICommonBusinessObject
    {
            int PlacementId { get; set; }
        DateTime CheckedForDate { get; set; }
        string Comment { get; set; }
        /// <summary>
        /// Outcome of the check for CheckedForDate, using the PlacementCheckinLogResult values.
        /// </summary>
        PlacementCheckinLogResult Result { get; set; }
}
}
