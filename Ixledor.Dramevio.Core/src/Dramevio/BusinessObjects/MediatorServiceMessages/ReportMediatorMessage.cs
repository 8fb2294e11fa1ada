/*
 * Requests a report identified by a Guid. Its parameters are an untyped object that the receiver
 * has to cast.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class ReportMediatorMessage : BaseMediatorMessage
    {
        public ReportMediatorMessage(Guid reportType)
        {
            ReportType = reportType;
        }

        public Guid ReportType { get; }
        
        public object ReportParameters { get; set; }
    }
}
