/*
 * Row shape for a company linked to a record group. It inherits the company select fields and adds
 * the link keys, a flag byte, a row number and record count, and assignment, next-contact and
 * last-access details.
 */
using System;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupLinkCompanySelectDto : CompanySelectDto, IRecordGroupLinkCompanySelectDto
    {
        #region Properties: Public

        public int RecordGroupId { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }
        public byte Flag { get; set; }
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }
        /// <summary>
        /// These dates are nullable, so a row with no assignment, no next contact or no recorded
        /// access holds null instead of a placeholder date.
        /// </summary>
        public DateTime? AssignedOn { get; set; }
        public string AssignedUserFirstName { get; set; }
        public string AssignedUserLastName { get; set; }
        public DateTime? NextContactDate { get; set; }
        public DateTime? LastAccessDateTime { get; set; }

        #endregion
    }
}
