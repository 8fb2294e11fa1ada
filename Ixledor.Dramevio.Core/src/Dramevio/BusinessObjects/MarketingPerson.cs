/*
 * Gathers what is needed to decide whether one person can be put forward as an applicant: CV
 * documents, exclusions, placements, interviews and an inactive period. The list properties may be
 * null, and the Has properties treat null and empty alike. GetExclusionsForCompanyContact,
 * GetPlacementsForCompany and GetInterviewsForCompany return null rather than an empty list when
 * nothing matches. SelectedDocumentId picks the current CV, which GetCurrentDocument,
 * GetCurrentOrLatestCvDocument and CurrentCvDocumentFilePath all rely on.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.Interfaces.BusinessObjects;
    using Ixledor.Common.Lib.Attributes;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using System;
    using System.Collections.Generic;

    public class MarketingPerson : IMarketingPerson
    {
        public int Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string JobTitle { get; set; }

        public DateTime? InactiveStartDate { get; set; }

        public DateTime? InactiveEndDate { get; set; }

        public RecruitmentExclusionStatus RecruitmentExclusionStatus { get; set; }

        public string InactiveStatusNotes { get; set; }

        public List<IDocument> CvDocuments { get; set; }

        public List<IPersonExclusion> Exclusions { get; set; }

        public List<IPlacement> Placements { get; set; }

        public List<IInterview> Interviews { get; set; }

        public int? SelectedDocumentId { get; set; }

        public string NewFileName { get; set; }

        /// <summary>
        /// This is false for both a null and an empty list, and CanMarketApplicant and
        /// GetCurrentOrLatestCvDocument depend on it.
        /// </summary>
        public bool HasCvDocuments => CvDocuments?.Count > 0;

        public bool HasInterviews => Interviews?.Count > 0;

        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// Marketing an applicant needs only one or more CV documents; exclusions and inactivity
        /// are not considered here.
        /// </summary>
        public bool CanMarketApplicant => HasCvDocuments;

        /// <summary>
        /// This is null when no current document is found.
        /// </summary>
        public string CurrentCvDocumentFilePath => GetCurrentDocument()?.LocalFilePath;

        /// <summary>
        /// True only when InactiveStartDate is set and is not in the future, and InactiveEndDate is
        /// null or not before today. With no start date the result is always false.
        /// </summary>
        public bool IsExcludedFromRecruitment
        {
            get
            {
                if (this.InactiveStartDate != null)
                {
                    var inactiveStartDate = this.InactiveStartDate;
                    var today = DateTime.Today;
                    if (!(inactiveStartDate.HasValue
                        ? inactiveStartDate.GetValueOrDefault() > today
                        : false))
                    {
                        inactiveStartDate = this.InactiveEndDate;

                        return inactiveStartDate.HasValue ? inactiveStartDate.GetValueOrDefault() >= DateTime.Today : true;
                    }
                }

                return false;
            }
        }

        public bool HasExclusions => Exclusions?.Count > 0;

        public bool HasPlacements => Placements?.Count > 0;

        /// <summary>
        /// If the list already holds an unsaved document (Id 0), the first such document takes the
        /// new path, reading text and search text, and nothing is added. Otherwise document is
        /// appended, and the list is created if needed. Other fields of document, such as its Id,
        /// are not copied in the first case.
        /// </summary>
        public void AddExternalDocument(IDocument document)
        {
            if (CvDocuments != null)
            {
                foreach (IDocument cvDocument in CvDocuments)
                {
                    if (cvDocument.Id == 0)
                    {
                        cvDocument.LocalFilePath = document.LocalFilePath;
                        cvDocument.ReadingText = document.ReadingText;
                        cvDocument.SearchText = document.SearchText;

                        return;
                    }
                }
            }

            if (CvDocuments == null) CvDocuments = new List<IDocument>();

            CvDocuments.Add(document);
        }

        /// <summary>
        /// Returns the CV whose Id equals SelectedDocumentId. It returns null when no id is
        /// selected, the list is null or empty, or no document matches.
        /// </summary>
        public IDocument GetCurrentDocument()
        {
            var selectedDocumentId = this.SelectedDocumentId;
            if (!selectedDocumentId.HasValue || this.CvDocuments == null || this.CvDocuments.Count == 0)
                return null;

            foreach (var cvDocument in this.CvDocuments)
            {
                var id = cvDocument.Id;
                selectedDocumentId = this.SelectedDocumentId;
                var valueOrDefault = selectedDocumentId.GetValueOrDefault();

                if (id == valueOrDefault && selectedDocumentId.HasValue) return cvDocument;
            }

            return null;
        }

        public IDocument GetDocumentById(int documentId)
        {
            if (HasCvDocuments)
            {
                foreach (IDocument document in CvDocuments)
                {
                    if (document.Id == documentId) return document;
                }
            }

            return null;
        }

        /// <summary>
        /// Falls back to the CV with the latest LastAuditDateTime when no selected one is found.
        /// Documents with a null audit time never win a comparison, and on equal times the earlier
        /// document stays.
        /// </summary>
        public IDocument GetCurrentOrLatestCvDocument()
        {
            if (!HasCvDocuments) return null;

            IDocument currentOrLatestCvDocument = GetCurrentDocument();
            if (currentOrLatestCvDocument != null) return currentOrLatestCvDocument;

            // Starting from the first document means there is a result even when no audit times
            // are set.
            currentOrLatestCvDocument = CvDocuments[0];

            foreach (IDocument cvDocument in CvDocuments)
            {
                DateTime? lastAuditDateTime1 = cvDocument.LastAuditDateTime;
                DateTime? lastAuditDateTime2 = currentOrLatestCvDocument.LastAuditDateTime;
                if ((lastAuditDateTime1.HasValue & lastAuditDateTime2.HasValue
                        ? lastAuditDateTime1.GetValueOrDefault() > lastAuditDateTime2.GetValueOrDefault()
                        : false))
                    currentOrLatestCvDocument = cvDocument;
            }

            return currentOrLatestCvDocument;
        }

        /// <summary>
        /// A null companyId or contactId switches that comparison off, so with both null nothing
        /// matches. An exclusion is added once even when it matches both.
        /// </summary>
        public List<IPersonExclusion> GetExclusionsForCompanyContact(int? companyId, int? contactId)
        {
            if (!HasExclusions) return null;

            List<IPersonExclusion> personExclusionList = null;
            foreach (IPersonExclusion exclusion in Exclusions)
            {
                var matchesCompany = companyId.HasValue && exclusion.CompanyId == companyId;
                var matchesContact = contactId.HasValue && exclusion.CompanyContactId == contactId;

                if (!matchesCompany && !matchesContact)
                    continue;

                if (personExclusionList == null)
                    personExclusionList = new List<IPersonExclusion>();

                personExclusionList.Add(exclusion);
            }

            return personExclusionList;
        }

        /// <summary>
        /// Collects the placements whose CompanyId equals companyId. It returns null when
        /// Placements is null or empty or none match.
        /// </summary>
        public List<IPlacement> GetPlacementsForCompany(int companyId)
        {
            if (!HasPlacements) return null;

            List<IPlacement> placements = null;
            foreach (var placement in Placements)
            {
                // Each placement must also implement IPlacementRecordCard, because the cast throws
                // otherwise. A placement with no CompanyId never matches.
                var id = ((IPlacementRecordCard)placement).CompanyId;
                var valueOrDefault = id.GetValueOrDefault();
                if (valueOrDefault == companyId && id.HasValue)
                {
                    if (placements == null) placements = new List<IPlacement>();

                    placements.Add(placement);
                }
            }

            return placements;
        }

        /// <summary>
        /// Returns true when any exclusion has CompanyId equal to companyId or CompanyContactId
        /// equal to contactId. An exclusion with a null id is not matched on that id.
        /// </summary>
        public bool GetIsExcludedFromCompanyOrContact(int companyId, int contactId)
        {
            if (!HasExclusions) return false;

            foreach (var exclusion in Exclusions)
            {
                var companyId1 = exclusion.CompanyId;
                var valueOrDefault = companyId1.GetValueOrDefault();
                if (!(valueOrDefault == companyId && companyId1.HasValue))
                {
                    companyId1 = exclusion.CompanyContactId;
                    valueOrDefault = contactId;
                    if (!(companyId1.GetValueOrDefault() == valueOrDefault && companyId1.HasValue))
                        continue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same test as GetPlacementsForCompany but stops at the first match, and has the
        /// same IPlacementRecordCard requirement.
        /// </summary>
        public bool HasPlacementsForCompany(int companyId)
        {
            if (Placements == null) return false;

            foreach (var placement in Placements)
            {
                var id = ((IPlacementRecordCard)placement).CompanyId;
                var valueOrDefault = id.GetValueOrDefault();
                if (valueOrDefault == companyId && id.HasValue)
                    return true;
            }

            return false;
        }

        public bool HasInterviewsForCompany(int companyId)
        {
            if (Interviews == null) return false;

            foreach (var interview in Interviews)
            {
                if (interview.CompanyId == companyId) return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null, not an empty list, when there are no interviews or none for companyId.
        /// </summary>
        public List<IInterview> GetInterviewsForCompany(int companyId)
        {
            if (!HasInterviews) return null;

            List<IInterview> interviews = null;

            foreach (IInterview interview in Interviews)
            {
                if (interview.CompanyId == companyId)
                {
                    if (interviews == null)
                        interviews = new List<IInterview>();

                    interviews.Add(interview);
                }
            }

            return interviews;
        }
    }
}
