/*
 * Describes one email recipient for a job: contact details plus the record and table ids that
 * locate the source record. It stands alone without the common base, and CompanyId is its only
 * nullable member.
 */
using System;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class JobEmailRecipientSelectDto: IJobEmailRecipientSelectDto
    {
        #region IJobEmailRecipientSelectDto Members

        public Int32? CompanyId { get; set; }

        public int RecordId { get; set; }

        public int TableId { get; set; }

        public int PersonId { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public string Notes { get; set; }

        public bool IsActive { get; set; }

        public int RecordType { get; set; }

        public string StatusName { get; set; }
        
        /// <summary>
        /// A single string for further addresses, kept separate from EmailAddress, and this class
        /// defines no format for it.
        /// </summary>
        public string OtherEmailAddressData { get; set; }
        
        #endregion
    }
}
