using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.References.BusinessObjects;
using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
using System.Collections.Generic;
using System;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IComplianceData
    {
        List<IComplianceItem> GlobalComplianceItems { get; set; }
        List<IComplianceItem> ComplianceItems { get; set; }
        List<IJob> Jobs { get; set; }
        List<IPlacement> Placements { get; set; }
        List<IPersonSubmissionLevel> SubmissionLevels { get; set; }
        IList<IPerson> People { get; set; }
        List<ICompany> Companies { get; set; }
        List<IComplianceRequest> ComplianceRequests { get; set; }
        List<IReference> References { get; set; }
        List<IComplianceAssignmentScenario> ComplianceAssignmentScenarios { get; set; }
        List<IPermissionOverrideLog> PermissionOverrides { get; set; }
        List<IUserFieldValue> CustomFieldValues { get; set; }
        List<IUserField> CustomFields { get; set; }
        List<IDocument> CustomFieldDocuments { get; set; }
            bool IsSubjectToCompliance(IComplianceRequest request);
        /// <summary>
        /// Every job and every placement in this data gets the same end date.
        /// </summary>
        void UpdateEndDate(DateTime newEndDate);
        List<IComplianceItem> GetComplianceItemsForJob(int jobId);
        List<IUserFieldValue> GetCustomFieldValuesForPerson(int personId);
        List<IDocument> GetAttachmentsForPerson(int personId);
        List<IReference> GetReferencesForPerson(int personId);

        bool IsSubjectToCompliance(IPlacement placement);
}
}
