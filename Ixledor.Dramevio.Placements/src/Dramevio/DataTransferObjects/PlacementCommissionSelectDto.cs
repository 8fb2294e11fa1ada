/*
 * Extends the commission with display fields for the company, contact, placed person, job, the
 * record's name and the filled-by user.
 */
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class PlacementCommissionSelectDto : PlacementCommissionDto, IPlacementCommissionSelectDto
    {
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

        /// <summary>
        /// RecordName gives a display name for the inherited TableId and RecordId pair.
        /// </summary>
        public string RecordName { get; set; }

        public int FilledByUserId { get; set; }

        public string FilledByUserFirstName { get; set; }

        public string FilledByUserLastName { get; set; }

        /// <summary>
        /// These two fields are kept apart from the inherited nullable Percentage.
        /// FilledByUserPercentage is non-nullable and defaults to 0.
        /// </summary>
        public bool IsFilledByUser { get; set; }

        public decimal FilledByUserPercentage { get; set; }
    }
}
