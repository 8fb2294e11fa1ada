using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessLogic
{
    public interface IBookingRateManager : IBaseBusinessObjectManager<IBookingRate>
    {
        int Count { get; }
        bool IsAllWorkSpacesValid { get; }
        IList<IWorkspace<IBookingRate>> WorkSpaces { get; }
        IBookingRate FirstOrDefault(Func<IBookingRate, bool> predicate);
        void MoveUncommittedItemsToWorkspaces();
        void ApplyAssignedRecordId(string idPropertyName, int id, bool whereNullOrZero = true);
        /// <summary>
        /// The standard rate of the record, the first one when there are several.
        /// </summary>
        IBookingRate GetFirstStandardRate();
        IWorkspace<IBookingRate> GetFirstStandardRateWorkSpace();
        /// <summary>
        /// Lines up the dates of the standard rates; a null rate means the whole set.
        /// </summary>
        void SynchroniseStandardRateDates(IBookingRate changedBookingRate);

        ICollection<IBookingRate> Select(DramevioTableId tableId, int recordId, int? currencyId);
        /// <summary>
        /// The standard rate of the record, the last one when there are several.
        /// </summary>
        IBookingRate GetLastStandardRate();
        /// <summary>
        /// Adds a standard rate from the given one, with the new rate and dates.
        /// </summary>
        void AddNewStandardRate(IBookingRate basedOnRate, decimal rate, DateTime endDate, DateTime startDate, string description, string name);
    }
}
