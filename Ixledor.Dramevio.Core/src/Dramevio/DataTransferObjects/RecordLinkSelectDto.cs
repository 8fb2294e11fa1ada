/*
 * Extends a record link with the linked person's name parts and that person's email, telephone,
 * company and job title for display.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    /// <summary>
    /// Adds contact and company details of the linked person for display.
    /// </summary>
    public class RecordLinkSelectDto : RecordLinkDto, IRecordLinkSelectDto
    {
        /// <summary>
        /// The four name parts stay as separate strings and are not joined. Any of them may be null
        /// when the read leaves it unset.
        /// </summary>
        public string LinkedPersonTitle { get; set; }

        public string LinkedPersonFirstName { get; set; }

        public string LinkedPersonMiddleName { get; set; }

        public string LinkedPersonLastName { get; set; }

        public string EmailAddress { get; set; }

        public string TelephoneNumber { get; set; }

        public string CompanyName { get; set; }

        public string JobTitle { get; set; }
    }
}
