using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacementAwrDetails : ICommonBusinessObject
    {
            /// <summary>
        /// Both notification fields are nullable, so a record can hold AwrWeeks without any
        /// notification date or notifying user.
        /// </summary>
        int PlacementId { get; set; }
        DateTime? AwrNotifiedDate { get; set; }
        int AwrWeeks { get; set; }
        int? NotifiedByUserId { get; set; }
}
}
