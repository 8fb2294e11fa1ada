using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICompanyContactDto : IPersonDto, ICommonDataTransferObject
    {
        int PersonId { get; set; }
        int? CompanyContactId { get; set; }
        int CompanyId { get; set; }
        byte ContactLevel { get; set; }
        /// <summary>
        /// Nullable link to another contact this one works for; null means none is recorded.
        /// </summary>
        int? WorkingForCompanyContactId { get; set; }
        int? CompanyDepartmentId { get; set; }
        int? PreviousCompanyContactId { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? EndDate { get; set; }
        bool IsHiringManager { get; set; }
        bool IsTopLevel { get; set; }
        string LinkedInUrlSearch { get; set; }
        /// <summary>
        /// These hold several ids in one string, so the format must match on both sides.
        /// </summary>
        string RecordGroupIds { get; set; }
        string OwnerIds { get; set; }
        string SourceIds { get; set; }
        bool IsInvoiceContact { get; set; }
        int? MaximumNumberOfCvsToSend { get; set; }
        int? AssociatedPlacementId { get; set; }
        byte DefaultJobWorkType { get; set; }
    }
}
