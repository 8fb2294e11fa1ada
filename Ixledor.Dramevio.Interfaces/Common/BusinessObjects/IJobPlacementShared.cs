using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IJobPlacementShared : IBaseMainRecord
    {
        int? CareerLevelListItemId { get; set; }
        string ChargeCurrency { get; set; }
        int? ChargeCurrencyId { get; set; }
        ChargePaymentInterval ChargeInterval { get; set; }
        int? CompanyContactId { get; set; }
        DateTime? EndDate { get; set; }
        int? InvoiceCompanyContactId { get; set; }
        int? JobFunctionListItemId { get; set; }
        int? JobReasonListItemId { get; set; }
        NoticeType NoticeInterval { get; set; }
        int NoticePeriod { get; set; }
        string PaymentCurrency { get; set; }
        int? PaymentCurrencyId { get; set; }
        ChargePaymentInterval PaymentInterval { get; set; }
        DateTime? StartDate { get; set; }
        WorkLocationArrangement? WorkLocationArrangement { get; set; }
        WorkType WorkType { get; set; }
        string RecordSourceName { get; set; }
        int? WorkingForCompanyContactId { get; set; }
    }
}
