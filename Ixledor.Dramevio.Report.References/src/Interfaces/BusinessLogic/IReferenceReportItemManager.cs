/*
 * Declares the reference report manager's three queries: a paged item selection, a single-item
 * re-read by id, and an unpaged selection of applicant ids under the same filters.
 */
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Report.References.Interfaces.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Report.References.Interfaces.BusinessLogic
{
    public interface IReferenceReportItemManager : IBaseBusinessObjectManager<IReferenceReportItem>
    {
        ICollection<IReferenceReportItem> Select(IReferenceReportParameters parameters, int startRowNumber, int endRowNumber);

        ICollection<IReferenceReportItem> UpdateReportItem(int id);

        ICollection<int> SelectApplicantIds(IReferenceReportParameters parameters);
    }
}
