/*
 * Row shape for a company contact linked to a record group. It inherits the contact select fields
 * and adds the link keys, a flag, a postcode, a row number and record count, and assignment,
 * contact and access details.
 */
using System;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupLinkContactSelectDto : CompanyContactSelectDto, IRecordGroupLinkContactSelectDto
    {
        #region Properties: Public

        public int RecordGroupId { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }
        public byte Flag { get; set; }
        public string Postcode { get; set; }
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }
        /// <summary>
        /// All three dates are nullable, so a contact link that was never assigned, scheduled or
        /// opened carries null for the missing value.
        /// </summary>
        public DateTime? AssignedOn { get; set; }
        public string AssignedUserFirstName { get; set; }
        public string AssignedUserLastName { get; set; }
        public DateTime? NextContactDate { get; set; }
        public DateTime? LastAccessDateTime { get; set; }

        #endregion
    }
}
