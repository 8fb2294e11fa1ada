using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacement : IBaseMainRecord, IBusinessObjectXElementRow, IJobPlacementShared
    {
            int? CompanyContactId { get; set; }
        int? CompanyId { get; set; }
        string CompanyName { get; set; }
        string ContactDefaultEmail { get; set; }
        string ContactFirstName { get; set; }
        string ContactLastName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactTitle { get; set; }
        string PersonFirstName { get; set; }
        int PersonId { get; set; }
        string PersonLastName { get; set; }
        string PersonMiddleName { get; set; }
        string PersonTitle { get; set; }
        DateTime? StartDate { get; set; }
        WorkType WorkType { get; set; }
        int? WorkingForCompanyContactId { get; set; }
        string WorkingForContactDefaultEmail { get; set; }
        string WorkingForContactFirstName { get; set; }
        string WorkingForContactLastName { get; set; }
        string WorkingForContactMiddleName { get; set; }
        string WorkingForContactTitle { get; set; }
        int? JobId { get; set; }
        string PersonFullName { get; }
        string ContactFullName { get; }
        decimal? UnlinkedPayment { get; set; }
}
}
