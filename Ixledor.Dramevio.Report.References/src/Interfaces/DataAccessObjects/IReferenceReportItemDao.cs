/*
 * Declares the data access contract for the references report. Select and SelectById return rows
 * as IReferenceReportItemSelectDto, while SelectApplicantIds takes Select's filters without the
 * row bounds and returns a single string.
 */
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Report.References.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Report.References.Interfaces.DataAccessObjects
{
    public interface IReferenceReportItemDao : IDataAccessObject 
    {
        /// <summary>
        /// startRowNumber and endRowNumber bound the rows returned, and createdUserIds arrives as
        /// one string rather than a list.
        /// </summary>
        ICollection<IReferenceReportItemSelectDto> Select(string createdUserIds, DateTime? createdFromDate, DateTime? createdToDate, bool isRequested, DateTime? requestedFromDate, DateTime? requestedToDate, byte referenceStatus, DateTime? receivedFromDate, DateTime? receivedToDate, int startRowNumber, int endRowNumber);
        ICollection<IReferenceReportItemSelectDto> SelectById(int id);

        string SelectApplicantIds(string createdUserIds, DateTime? createdFromDate, DateTime? createdToDate, bool isRequested, DateTime? requestedFromDate, DateTime? requestedToDate, byte referenceStatus, DateTime? receivedFromDate, DateTime? receivedToDate);
    }
}
