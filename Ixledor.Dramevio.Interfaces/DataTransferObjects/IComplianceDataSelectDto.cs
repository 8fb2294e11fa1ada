using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IComplianceDataSelectDto
    {
        bool? AnyAutoCompliance { get; set; }
        /// <summary>
        /// Nullable, so null means the flag was not worked out, which differs from false.
        /// </summary>
        bool? AnyJobFunctionAutoCompliance { get; set; }
        bool? AnyIndustryAutoComplianceItems { get; set; }
        string GlobalComplianceItemData { get; set; }
        string ComplianceItemData { get; set; }
        string JobData { get; set; }
        string PlacementData { get; set; }
        string SubmissionLevelData { get; set; }
        string PersonData { get; set; }
        /// <summary>
        /// Each Data property holds one serialized block of records, which is decoded into the
        /// compliance data used above.
        /// </summary>
        string CompanyData { get; set; }
        string ComplianceRequestData { get; set; }
        string ReferenceData { get; set; }
        string ComplianceAssignmentScenarioData { get; set; }
        string PermissionOverrideData { get; set; }
        string CustomFieldValueData { get; set; }
        string CustomFieldData { get; set; }
        string CustomFieldDocumentData { get; set; }
    }
}
