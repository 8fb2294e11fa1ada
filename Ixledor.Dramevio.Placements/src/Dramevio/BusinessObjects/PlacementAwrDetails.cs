/*
 * Carries one placement's AWR notification state: the AWR week count, plus the notified date and
 * notifying user id, both nullable and left null until set.
 */
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using System;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Data transfer object for Placement 
    /// </summary>
    public class PlacementAwrDetails : CommonBusinessObject, IPlacementAwrDetails
    {
        #region Public Properties
        public int PlacementId { get; set; }
        public DateTime? AwrNotifiedDate { get; set; }
        public int AwrWeeks { get; set; }
        public int? NotifiedByUserId { get; set; }
        #endregion Public Properties
    }
}
