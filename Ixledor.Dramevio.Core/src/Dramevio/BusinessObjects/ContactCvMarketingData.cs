/*
 * Collects marketing data for one company contact and gathers the people linked to it.
 * ExtractAssociationsFromPerson tries three tests in turn: a placement, then a relationship, then
 * an exclusion tied to the contact or its company. The first match adds the person to
 * AssociatedPeople once. HasIssues is just the negation of HasValidEmailAddress, which checks only
 * the first email address.
 */
using System.Collections.Generic;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// ContactCvMarketingData
    /// </summary>
    public class ContactCvMarketingData : IContactCvMarketingData
    {
        /// <summary>
        /// Contact
        /// </summary>
        public ICompanyContact Contact { get; set; }

        /// <summary>
        /// EmailAddresses
        /// </summary>
        public List<string> EmailAddresses { get; set; }

        /// <summary>
        /// HasValidEmailAddress
        /// </summary>
        public bool HasValidEmailAddress => EmailAddresses?.Count > 0 && CommonValidationHelper.IsEmailAddress(EmailAddresses[0]);

        /// <summary>
        /// LastMarketedDate
        /// </summary>
        public System.DateTime? LastMarketedDate { get; set; }

        /// <summary>
        /// AssociatedPeople
        /// </summary>
        public List<IPersonCvMarketingData> AssociatedPeople { get; set; }

        /// <summary>
        /// HasIssues.
        /// </summary>
        public bool HasIssues => !HasValidEmailAddress;

        /// <summary>
        /// CompanyWarningQuickNote
        /// </summary>
        public string CompanyWarningQuickNote { get; set; }

        /// <summary>
        /// Extracts the associations from person.
        /// </summary>
        /// <param name="personData">The person data.</param>
        /// <returns>Returns true if found associated people.</returns>
        public bool ExtractAssociationsFromPerson(IPersonCvMarketingData personData)
        {
            // The checks short-circuit in this order, so a person with both a placement and a
            // relationship is matched by the placement test alone and added once. False means no
            // test matched and nothing was added.
            if (AddIfAssociatedPlacement(personData))
            {
                return true;
            }

            if (AddIfAssociatedByRelationship(personData))
            {
                return true;
            }

            return AddIfAssociatedExclusion(personData);
        }

        /// <summary>
        /// An exclusion matches on the contact's company or on the contact itself; a null list
        /// means no match.
        /// </summary>
        private bool AddIfAssociatedExclusion(IPersonCvMarketingData personData)
        {
            if (personData.PersonExclusions != null)
            {
                foreach (var personExclusion in personData.PersonExclusions)
                {
                    // Contact is dereferenced here and in the sibling checks, so it must be set
                    // before any person with a non-empty list is passed.
                    if (personExclusion.CompanyId == Contact.CompanyId
                        || personExclusion.CompanyContactId == Contact.Id)
                    {
                        AddAssociatedPerson(personData);

                        return true;
                    }
                }
            }

            return false;
        }

        private bool AddIfAssociatedPlacement(IPersonCvMarketingData personData)
        {
            if (personData.Placements != null)
            {
                foreach (var placement in personData.Placements)
                {
                    // As with exclusions, a placement at the contact's company counts even if it
                    // names another contact.
                    if (placement.CompanyId == Contact.CompanyId
                        || placement.CompanyContactId == Contact.Id)
                    {
                        AddAssociatedPerson(personData);

                        return true;
                    }
                }
            }

            return false;
        }

        private bool AddIfAssociatedByRelationship(IPersonCvMarketingData personData)
        {
            if (personData.Relationships != null)
            {
                foreach (var personRelationship in personData.Relationships)
                {
                    // The contact may sit on either side of the relationship, but only when that
                    // side's table is CompanyContact. A record id that merely equals Contact.Id
                    // under another table doesn't match.
                    if ((personRelationship.FirstTableId == DramevioTableId.CompanyContact
                         && personRelationship.FirstRecordId == Contact.Id)
                        || (personRelationship.SecondTableId == DramevioTableId.CompanyContact
                            && personRelationship.SecondRecordId == Contact.Id))
                    {
                        AddAssociatedPerson(personData);

                        return true;
                    }
                }
            }

            return false;
        }

        private void AddAssociatedPerson(IPersonCvMarketingData personData)
        {
            // Created lazily, so AssociatedPeople stays null until the first match.
            if (AssociatedPeople == null)
            {
                AssociatedPeople = new List<IPersonCvMarketingData>();
            }

            // IndexOf compares with Equals, so the same person passed again is not added twice.
            if (AssociatedPeople.IndexOf(personData) < 0)
            {
                AssociatedPeople.Add(personData);
            }
        }
    }
}
