/*
 * Adds a contact's name parts, title, job title, business and home addresses, and business, home
 * and fax numbers to the shared item properties; it has no behaviour of its own.
 */
using Ixledor.Integrations.Microsoft.Outlook.Interfaces.BusinessObjects;

namespace Ixledor.Integrations.Microsoft.Outlook.BusinessObjects
{
    public class OutlookContact : BaseOutlookObject, IOutlookContact
    {
        public string BusinessAddress { get; set; }

        public string BusinessTelephone { get; set; }

        public string FaxTelephone { get; set; }

        public string FirstName { get; set; }

        public string HomeAddress { get; set; }

        public string HomeTelephone { get; set; }

        public string JobTitle { get; set; }

        public string LastName { get; set; }

        public string MiddleName { get; set; }

        public string Title { get; set; }
    }
}
