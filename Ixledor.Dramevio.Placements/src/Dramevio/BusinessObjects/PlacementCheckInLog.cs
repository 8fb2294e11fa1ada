/*
 * Holds one check-in entry for a placement: the date checked, its result and comment, and the name
 * parts of the person involved, from which a display name is derived.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Placements;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Data transfer object for Placement Check-in
    /// </summary>
    public class PlacementCheckInLog : CommonBusinessObject, IPlacementCheckInLog
    {
        #region Public Properties
        public int PlacementId { get; set; }

        public System.DateTime CheckedForDate { get; set; }

        public string Comment { get; set; }

        public PlacementCheckinLogResult Result { get; set; }

        public string PersonTitle { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonMiddleName { get; set; }

        public string PersonLastName { get; set; }

        /// <summary>
        /// Built from first and last name only; the title and middle name are carried but left out.
        /// </summary>
        public string PersonName => Ixledor.Common.Lib.Helpers.PersonNameHelper.FullName(PersonFirstName, PersonLastName);
        #endregion Public Properties
    }
}
