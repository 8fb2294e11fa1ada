using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using System.Linq;

namespace Ixledor.Dramevio.Helpers
{
    /// <summary>
    /// Contains helper methods relating to ICompanyContact.
    /// </summary>
    public static class CompanyContactHelper
    {
        /// <summary>
        /// Copies company contact information to a job.
        /// </summary>
        /// <param name="contact">The contact.</param>
        /// <param name="job">The job.</param>
        public static void CopyToJob(
            Ixledor.Dramevio.Interfaces.Companies.BusinessObjects.ICompanyContact contact,
            Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects.IJob job)
        {
            // Contact details
            job.CompanyId = contact.CompanyId;
            // The same contact is written into the contact, working-for and invoice slots,
            // overwriting whatever the job held.
            job.CompanyContactId = contact.Id;
            job.ContactTitle = contact.Title;
            job.ContactFirstName = contact.FirstName;
            job.ContactMiddleName = contact.MiddleName;
            job.ContactLastName = contact.LastName;

            // Working for contact
            job.WorkingForCompanyContactId = contact.Id;
            job.WorkingForContactTitle = contact.Title;
            job.WorkingForContactFirstName = contact.FirstName;
            job.WorkingForContactMiddleName = contact.MiddleName;
            job.WorkingForContactLastName = contact.LastName;

            // Invoice details
            job.InvoiceCompanyContactId = contact.Id;
            job.InvoiceContactTitle = contact.Title;
            job.InvoiceContactFirstName = contact.FirstName;
            job.InvoiceContactMiddleName = contact.MiddleName;
            job.InvoiceContactLastName = contact.LastName;

            // Option contact's maximum number of CVs used by Job
            if (contact.MaximumNumberOfCvsToSend > 0)
                job.MaximumNumberOfCvsToSend = contact.MaximumNumberOfCvsToSend;
        }

        /// <summary>
        /// Sorts the contacts for invoice contact selection by the default invoice contact first 
        /// then secondly by is-invoice-contact flag. 
        /// </summary>
        /// <param name="contacts">The ordered contacts.</param>
        /// <param name="defaultContact">The default contact (will override invoice flag).</param>
        /// <returns>Ordered list of contacts for invoice contact.</returns>
        public static List<Ixledor.Dramevio.Interfaces.Companies.BusinessObjects.ICompanyContact> SortForInvoiceSelection(IEnumerable<ICompanyContact> contacts,
                ICompanyContact defaultContact)
        {
            // Invoice contact is sorted first among the contacts and using first and last names after that.
            var orderContacts = contacts.OrderByDescending(x => x.IsInvoiceContact).ThenBy(x => x.FirstName).ThenBy(x => x.LastName).ToList();

            //  Default contact will override the existing invoice contact if it is specified for the job.
            if (defaultContact != null && orderContacts.IndexOf(defaultContact) >= 0)
            {
                // Removing before inserting keeps the default contact from appearing twice.
                orderContacts.Remove(defaultContact);
                orderContacts.Insert(0, defaultContact);
            }

            return orderContacts;
        }

        /// <summary>
        /// Sorts group contacts by the main contact company first then by first and last names.
        /// </summary>
        /// <param name="contacts">The ordered contacts.</param>
        /// <param name="mainCompanyId">The main company identifier.</param>
        /// <param name="excludeContact">The contact to sort first (must always be from another company).</param>
        /// <returns>
        /// Ordered list of contacts for invoice contact.
        /// </returns>
        public static IList<ICompanyContact> SortGroupContacts(IEnumerable<ICompanyContact> contacts,
                   int mainCompanyId, ICompanyContact excludeContact = null)
        {
            // Main company is sorted first among the contacts and using first and last names after that.
            var orderContacts = contacts
                .OrderByDescending(x => x.CompanyId == mainCompanyId ? int.MaxValue : x.CompanyId)
                .ThenBy(x => x.FirstName)
                .ThenBy(x => x.LastName)
                .ToList();

            // Exclude contact is moved to the front of the list.
            if (excludeContact != null && orderContacts.IndexOf(excludeContact) >= 0)
            {
                orderContacts.Remove(excludeContact);
                orderContacts.Insert(0, excludeContact);
            }

            return orderContacts;
        }
    }
}
