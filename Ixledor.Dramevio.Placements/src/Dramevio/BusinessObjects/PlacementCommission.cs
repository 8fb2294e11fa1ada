/*
 * Describes one commission share on a placement, pairing the percentage and reason with the linked
 * record (TableId and RecordId), company, contact, person, job and filling user. Only flat values
 * are stored, and the two name properties are recomputed from them on every read.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Data transfer object for Placement Commission
    /// </summary>
    public class PlacementCommission : CommonBusinessObject, IPlacementCommission
    {
        #region Public Properties
        public int PlacementId { get; set; }

        public decimal? Percentage { get; set; }

        public string Reason { get; set; }

        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public int CompanyContactId { get; set; }

        public string ContactTitle { get; set; }

        public string ContactFirstName { get; set; }

        public string ContactMiddleName { get; set; }

        public string ContactLastName { get; set; }

        public string PersonTitle { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonMiddleName { get; set; }

        public string PersonLastName { get; set; }

        public int JobId { get; set; }

        public string JobTitle { get; set; }

        public string RecordName { get; set; }

        public int FilledByUserId { get; set; }

        public string FilledByUserFirstName { get; set; }

        public string FilledByUserLastName { get; set; }

        public bool IsFilledByUser { get; set; }

        public decimal FilledByUserPercentage { get; set; }

        /// <summary>
        /// Uses the Person name parts only; the Contact and FilledByUser names are separate fields,
        /// and titles and middle names are not included.
        /// </summary>
        public string FullName => Ixledor.Common.Lib.Helpers.PersonNameHelper.FullName(PersonFirstName, PersonLastName);

        /// <summary>
        /// Reads the creator names inherited from CommonBusinessObject, so it names whoever added
        /// the record, not the filling user.
        /// </summary>
        public string AddedByFullName => Ixledor.Common.Lib.Helpers.PersonNameHelper.FullName(this.CreatedUserFirstName, this.CreatedUserLastName);

        #endregion Public Properties
    }
}
