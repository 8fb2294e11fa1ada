using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects
{
    public interface IPlacementCheckInLogSelectDto : ICommonDataTransferObject
    {
            int PlacementId { get; set; }
        /// <summary>
        /// This holds the date being checked for, not when the check was made.
        /// </summary>
        DateTime CheckedForDate { get; set; }
        string Comment { get; set; }
        byte Result { get; set; }
        string PersonTitle { get; set; }
        string PersonFirstName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonLastName { get; set; }
}
}
