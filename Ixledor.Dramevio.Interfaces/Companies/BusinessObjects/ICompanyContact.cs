using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Lib.Jobs;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompanyContact : IPerson
    {
            int CompanyId { get; set; }
        int PersonId { get; set; }
        WorkType DefaultJobWorkType { get; set; }
        string CompanyName { get; set; }
        RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }
        bool IsActive { get; }
        int? CompanyContactId { get; set; }
        ContactLevel ContactLevel { get; set; }
        /// <summary>
        /// The contact this one reports to; null together with IsTopLevel false marks an orphan.
        /// </summary>
        int? WorkingForCompanyContactId { get; set; }
        int? CompanyDepartmentId { get; set; }
        int? PreviousCompanyContactId { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        bool IsHiringManager { get; set; }
        string LinkedInUrlSearch { get; set; }
        string RecordGroupIds { get; set; }
        string OwnerIds { get; set; }
        string SourceIds { get; set; }
        bool IsInvoiceContact { get; set; }
        int? MaximumNumberOfCvsToSend { get; set; }
        int? AssociatedPlacementId { get; set; }
        bool IsTopLevel { get; set; }
        string WorkingForFirstName { get; set; }
        string WorkingForLastName { get; set; }
        string CompanyDepartmentName { get; set; }
        bool HasEmployees { get; set; }
        /// <summary>
        /// The Exclude flags are true only when a matching preference exists and is not permitted;
        /// no preference means not excluded.
        /// </summary>
        bool ExcludeLetter { get; }
        bool ExcludeEmail { get; }
        bool ExcludeSms { get; }
        bool ExcludeCvMarketing { get; }
        /// <summary>
        /// Strictly before today, so a role ending today is still active and not ended.
        /// </summary>
        bool IsEnded { get; }
}
}
