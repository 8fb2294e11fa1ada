using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.MediaAdvertising.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects
{
    public interface IBaseMainNewJobPlacementCacheObject : IBaseMainNewRecordCacheObject
    {
        void AddBookingRate(IBookingRate bookingRate);
        void AddRebateStage(IRebateStage rebateStage);
        void AddWorkShift(IWorkShift workShift);
        void UpdateBookingRateAsCompleted(int id, int newId);
        void UpdateWorkShiftAsCompleted(int id, int newId);
    }
}
