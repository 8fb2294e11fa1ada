/*
 * Records that a person, optionally through a company contact or company, is linked to a mailshot
 * activity, keeping the names needed for display. PersonsName joins the first and last name
 * through the shared name helper.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

    public class MailshotActivityHistory : CommonBusinessObject, IMailshotActivityHistory
    {
        public int MailshotActivityId { get; set; }

        public int PersonId { get; set; }

        public int? CompanyContactId { get; set; }

        public int? CompanyId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CompanyName { get; set; }

        public string PersonsName => PersonNameHelper.FullName(this.FirstName, this.LastName);
    }
}
