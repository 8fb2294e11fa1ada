/*
 * Extends ExpenseDto with ids and names for the placed person, company, working-for contact and
 * job. It adds the linked document, type and status display values and the currency name.
 */
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class ExpenseSelectDto : ExpenseDto, IExpenseSelectDto
    {
        public int PersonId { get; set; }

        public string PersonTitle { get; set; }

        public string PersonFirstName { get; set; }

        public string PersonMiddleName { get; set; }

        public string PersonLastName { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        /// <summary>
        /// This id is a plain int, unlike the nullable contact ids in the contract period DTOs, so
        /// a missing contact reads as 0.
        /// </summary>
        public int WorkingForCompanyContactId { get; set; }

        public string WorkingForCompanyContactTitle { get; set; }

        public string WorkingForCompanyContactFirstName { get; set; }

        public string WorkingForCompanyContactMiddleName { get; set; }

        public string WorkingForCompanyContactLastName { get; set; }

        public int JobId { get; set; }

        public string JobTitle { get; set; }

        /// <summary>
        /// The document ids are nullable, so an expense with no linked document leaves them null.
        /// </summary>
        public int? DocumentId { get; set; }

        public int? DocumentFileId { get; set; }

        public string DocumentName { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// This byte Status is a separate field from the inherited StatusListItemId and from
        /// StatusName.
        /// </summary>
        public byte Status { get; set; }

        public int? TypeColour { get; set; }

        public string TypeName { get; set; }

        public string StatusName { get; set; }

        public string DocumentData { get; set; }

        public string Currency { get; set; }
    }
}
