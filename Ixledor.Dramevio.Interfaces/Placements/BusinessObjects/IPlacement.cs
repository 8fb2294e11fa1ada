using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface IPlacement : IBaseMainRecord, IJobPlacementShared, IBusinessObjectXElementRow
    {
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
        string WorkingForContactDefaultEmail { get; set; }
        string WorkingForContactFirstName { get; set; }
        string WorkingForContactLastName { get; set; }
        string WorkingForContactMiddleName { get; set; }
        string WorkingForContactTitle { get; set; }
        string CompanyContactFirstName { get; set; }
        string CompanyContactLastName { get; set; }
        RecordImagePermissionGroup CompanyRecordImagePermissionGroup { get; set; }
        int? CostCentreId { get; set; }
        string CostCentreName { get; set; }
        decimal CurrentCharge { get; set; }
        decimal CurrentPayment { get; set; }
        string InvoiceAddress { get; set; }
        int? InvoiceCompanyAddressId { get; set; }
        string InvoiceContactFirstName { get; set; }
        string InvoiceContactLastName { get; set; }
        string InvoiceContactMiddleName { get; set; }
        string InvoiceContactTitle { get; set; }
        int? JobId { get; set; }
        string JobReasonName { get; set; }
        string LocationName { get; set; }
        PlacementCalculatedStatus PlacementCurrentStatus { get; }
        JobType PlacementType { get; set; }
        string PurchaseOrderNumber { get; set; }
        PlacementSource RecordType { get; set; }
        PlacementStatus Status { get; set; }
        List<IAddressLink> Addresses { get; set; }
        WorkCapacity WorkCapacity { get; set; }
        string PersonFullName { get; }
        string ContactFullName { get; }
        decimal? UnlinkedPayment { get; set; }
    }
}
