using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Gathers one candidate's related records and decides which company contacts are associated
    /// with the candidate, through placements, relationships or exclusions.
    /// </summary>
    public class PersonCvMarketingData : IPersonCvMarketingData
    {
        #region IPersonCvMarketingData

        /// <summary>
        /// Gets or sets the person.
        /// </summary>
        /// <value>
        /// The person.
        /// </value>
        public IPerson Person { get; set; }

        /// <summary>
        /// Gets or sets the person exclusions.
        /// </summary>
        /// <value>
        /// The person exclusions.
        /// </value>
        public IList<IPersonExclusion> PersonExclusions { get; set; }

        /// <summary>
        /// Gets or sets the placements.
        /// </summary>
        /// <value>
        /// The placements.
        /// </value>
        public IList<IPlacement> Placements { get; set; }

        /// <summary>
        /// Gets or sets the relationships.
        /// </summary>
        /// <value>
        /// The relationships.
        /// </value>
        public IList<IPersonRelationship> Relationships { get; set; }

        /// <summary>
        /// Gets or sets the rebate stages.
        /// </summary>
        /// <value>
        /// The rebate stages.
        /// </value>
        public IList<IRebateStage> RebateStages { get; set; }

        /// <summary>
        /// Gets or sets the interviews.
        /// </summary>
        /// <value>
        /// The interviews.
        /// </value>
        public IList<IInterview> Interviews { get; set; }

        /// <summary>
        /// Gets or sets the job offers.
        /// </summary>
        /// <value>
        /// The job offers.
        /// </value>
        public IList<IJobOffer> JobOffers { get; set; }

        /// <summary>
        /// Gets or sets the submission levels.
        /// </summary>
        /// <value>
        /// The submission levels.
        /// </value>
        public IList<IPersonSubmissionLevel> SubmissionLevels { get; set; }

        /// <summary>
        /// Gets or sets the cv documents.
        /// </summary>
        /// <value>
        /// The cv documents.
        /// </value>
        public IList<IDocument> CvDocuments { get; set; }

        /// <summary>
        /// False when the list is null or empty; the null case compares as false.
        /// </summary>
        public bool HasCvDocuments => CvDocuments?.Count > 0;

        /// <summary>
        /// Gets or sets the associated contacts.
        /// </summary>
        /// <value>
        /// The associated contacts.
        /// </value>
        public List<IContactCvMarketingData> AssociatedContacts { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance has issues.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has issues; otherwise, <c>false</c>.
        /// </value>
        public bool HasIssues { get; }

        /// <summary>
        /// Gets the placements in rebate.
        /// </summary>
        /// <value>
        /// The placements in rebate.
        /// </value>
        public List<IPlacement> PlacementsInRebate
        {
            // Returns null, not an empty list, when Placements is null. Callers must tell null
            // apart from "no placements in rebate".
            get
            {
                if (Placements == null)
                    return null;

                List<IPlacement> placementsInRebate = new List<IPlacement>();

                foreach (IPlacement placement in Placements)
                {
                    // Only placements of the Vacancy work type are checked for rebate.
                    if (placement.WorkType == WorkType.Vacancy)
                    {
                        // A missing start date is passed as DateTime.MinValue, so the rebate
                        // decision is left to the helper.
                        if (RebateStageHelper.IsInRebate(placement.Id, placement.StartDate ?? DateTime.MinValue, RebateStages))
                        {
                            placementsInRebate.Add(placement);
                        }
                    }
                }
                return placementsInRebate;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the external document.
        /// </summary>
        /// <param name="document">The document.</param>
        public void AddExternalDocument(IDocument document)
        {
            // A document with Id 0 is treated as the unsaved slot. The first such slot takes on
            // the path and text of the incoming document instead of a new entry being added.
            if (CvDocuments != null)
            {
                foreach (IDocument savedDoc in CvDocuments)
                {
                    if (savedDoc.Id == 0)
                    {
                        // Only these two fields are copied; the incoming document object itself is
                        // not stored.
                        savedDoc.LocalFilePath = document.LocalFilePath;
                        savedDoc.ReadingText = document.ReadingText;
                        return;
                    }
                }
            }

            // The list is created only when a document is actually going to be added.
            if (CvDocuments == null)
            {
                CvDocuments = new List<IDocument>();
            }

            CvDocuments.Add(document);
        }

        /// <summary>
        /// Returns the first document whose Id matches, or null. An id of 0 can match an unsaved
        /// document.
        /// </summary>
        public IDocument GetDocumentById(int documentId)
        {
            if (!HasCvDocuments)
                return null;

            foreach (IDocument doc in CvDocuments)
            {
                if (doc.Id == documentId)
                    return doc;
            }

            return null;
        }

        /// <summary>
        /// Extracts the associations from contact.
        /// </summary>
        /// <param name="contactData">The contact data.</param>
        /// <returns></returns>
        public bool ExtractAssociationsFromContact(IContactCvMarketingData contactData)
        {
            // Checked in a fixed order: placement first, then relationship, then exclusion. The
            // first match adds the contact and stops the search.
            if (AddIfAssociatedPlacement(contactData))
            {
                return true;
            }

            if (AddIfAssociatedByRelationship(contactData))
            {
                return true;
            }

            return AddIfAssociatedExclusion(contactData);
        }
        #endregion

        #region Private Methods


        /// <summary>
        /// A relationship matches when either end of it is this company contact's record.
        /// </summary>
        private bool AddIfAssociatedByRelationship(IContactCvMarketingData contactData)
        {
            //check relationships
            if (Relationships != null)
            {
                foreach (IPersonRelationship rel in Relationships)
                {
                    // Both ends are checked, because the contact can appear as either the first or
                    // the second side of the relationship.
                    if ((rel.FirstTableId == DramevioTableId.CompanyContact && rel.FirstRecordId == contactData.Contact.Id) ||
                        (rel.SecondTableId == DramevioTableId.CompanyContact && rel.SecondRecordId == contactData.Contact.Id))
                    {
                        AddAssociatedContact(contactData);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Matches on the same company as well as on the exact contact, so every contact at a
        /// company the candidate was placed with is associated.
        /// </summary>
        private bool AddIfAssociatedPlacement(IContactCvMarketingData contactData)
        {
            //check placements           
            if (Placements != null)
            {
                foreach (IPlacement placement in Placements)
                {
                    if (placement.CompanyId == contactData.Contact.CompanyId ||
                        placement.CompanyContactId == contactData.Contact.Id)
                    {
                        AddAssociatedContact(contactData);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same company-or-contact rule as placements, applied to the candidate's
        /// exclusions.
        /// </summary>
        private bool AddIfAssociatedExclusion(IContactCvMarketingData contactData)
        {
            //check exclusions
            if (PersonExclusions != null)
            {
                foreach (IPersonExclusion exclude in PersonExclusions)
                {
                    if (exclude.CompanyId == contactData.Contact.CompanyId ||
                        exclude.CompanyContactId == contactData.Contact.Id)
                    {
                        AddAssociatedContact(contactData);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the list when needed and avoids adding the same contact twice.
        /// </summary>
        private void AddAssociatedContact(IContactCvMarketingData contactData)
        {
            if (AssociatedContacts == null)
                AssociatedContacts = new List<IContactCvMarketingData>();

            // IndexOf uses the object's equality, so whether two different instances for the same
            // contact count as duplicates depends on that type.
            if (AssociatedContacts.IndexOf(contactData) < 0)
                AssociatedContacts.Add(contactData);
        }
        #endregion
    }
}
