/*
 * Declares the reference report filters beyond the base report parameters: a requested flag with
 * its date range, a status option, and a received-date range with the flag that enables it.
 */
using System;
using Ixledor.Dramevio.Interfaces.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Report.References.Enums;

namespace Ixledor.Dramevio.Report.References.Interfaces.BusinessLogic
{
    public interface IReferenceReportParameters : IBaseReportSelectParameters
    {
        bool IsRequested { get; set; }
        DateTime? RequestedFromDate { get; set; }
        DateTime? RequestedToDate { get; set; }
        ReferenceReportStatusOption SelectedReferenceStatusOption { get; set; }
        bool IsReceivedDateEnabled { get; set; }
        DateTime? ReceivedFromDate { get; set; }
        DateTime? ReceivedToDate { get; set; }
    }
}
