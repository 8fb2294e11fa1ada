/*
 * Sorts a list of company contacts into valid and invalid email recipients, based on whether
 * CommonValidationHelper.IsEmailAddress accepts each contact's DefaultEmail. A null
 * RecipientContacts is treated as empty: each count returns 0 and each list getter returns a new
 * empty list. Every count and list scans the contacts again on each access, so results follow the
 * current list and nothing is cached.
 */
using System.Collections.Generic;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Base class for various CV recipients.
    /// Common part for both contacts received a e-mail and user received a copy.
    /// </summary>
    public abstract class BaseEmailRecipientData
    {
        #region contacts

        public List<ICompanyContact> RecipientContacts { get; set; }
        public IPerson Person { get; set; }

        public bool HasInvalidContactRecipients
        {
            // Runs the full invalid-address count on each read and is true once at least one
            // contact fails the email check.
            get { return InvalidContactRecipientCount > 0; }
        }

        public int RecipientContactCount
        {
            // A null list counts as zero contacts, not as an error.
            get { return RecipientContacts != null ? RecipientContacts.Count : 0; }
        }


        public int InvalidContactRecipientCount
        {
            get
            {
                if (RecipientContacts == null)
                {
                    return 0;
                }
                int result = 0;
                foreach (ICompanyContact contact in RecipientContacts)
                {
                    // Example: three contacts, one with a malformed address, give 1 here and 2
                    // from ValidContactRecipientCount, because both counts split the same list
                    // with the same check.
                    if (!CommonValidationHelper.IsEmailAddress(contact.DefaultEmail))
                    {
                        result++;
                    }
                }
                return result;
            }
        }

        public int ValidContactRecipientCount
        {
            get
            {
                if (RecipientContacts == null)
                {
                    return 0;
                }
                int result = 0;
                foreach (ICompanyContact contact in RecipientContacts)
                {
                    if (CommonValidationHelper.IsEmailAddress(contact.DefaultEmail))
                    {
                        result++;
                    }
                }
                return result;
            }
        }

        public List<ICompanyContact> GetInvalidRecipientContacts()
        {
            // Builds a new list on each call, so callers can change the result without touching
            // RecipientContacts; it is empty when the list is null or every address is valid.
            List<ICompanyContact> result = new List<ICompanyContact>();
            if (RecipientContacts != null)
            {
                foreach (ICompanyContact contact in RecipientContacts)
                {
                    if (!CommonValidationHelper.IsEmailAddress(contact.DefaultEmail))
                    {
                        result.Add(contact);
                    }
                }
            }
            return result;
        }


        public List<ICompanyContact> GetValidRecipientContacts()
        {
            List<ICompanyContact> result = new List<ICompanyContact>();
            if (RecipientContacts == null)
            {
                return result;
            }
            foreach (ICompanyContact contact in RecipientContacts)
            {
                if (CommonValidationHelper.IsEmailAddress(contact.DefaultEmail))
                {
                    result.Add(contact);
                }
            }
            return result;
        }

        #endregion contacts
    }
}
