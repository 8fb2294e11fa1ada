using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJob : IBaseMainRecord, IJobPlacementShared
    {
            int? CompanyContactId { get; set; }
        int CompanyId { get; set; }
        string CompanyName { get; set; }
        string ContactFirstName { get; set; }
        string ContactLastName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactTitle { get; set; }
        WorkType WorkType { get; set; }
        int? WorkingForCompanyContactId { get; set; }
        string WorkingForContactDefaultEmail { get; set; }
        string WorkingForContactFirstName { get; set; }
        string WorkingForContactLastName { get; set; }
        string WorkingForContactMiddleName { get; set; }
        string WorkingForContactTitle { get; set; }
        string ContactName { get; }
        int? MaximumNumberOfCvsToSend { get; set; }
        bool PoNumberRequired { get; set; }
        int? ReferenceMonths { get; set; }
        int? ReferenceNumber { get; set; }
        string InvoiceContactTitle { get; set; }
        string InvoiceContactFirstName { get; set; }
        string InvoiceContactMiddleName { get; set; }
        string InvoiceContactLastName { get; set; }
}
}
