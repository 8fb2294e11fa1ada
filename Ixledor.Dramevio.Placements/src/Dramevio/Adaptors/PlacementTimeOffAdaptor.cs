/*
 * Converts placement time-off entries between the select DTO, the plain DTO and the
 * PlacementTimeOff business object. All three carry PlacementId, StartDate, FromTime, ToTime,
 * NumberOfDays, IsAllDay, IsAwrPaused, ReplacementRequired, Reason and CategoryId. The select DTO
 * also gives JobId and CompanyId, which the other two methods neither read nor write.
 */
using System.Data.SqlClient;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    #region Placements
    public class PlacementTimeOffAdaptor : CommonWorkspaceAdaptor<IPlacementTimeOff, IPlacementTimeOffSelectDto, IPlacementTimeOffDto>
    {
        #region IBusinessObjectAdaptor Members

        public override IPlacementTimeOff CreateBusinessObject(IPlacementTimeOffSelectDto item)
        {
            // JobId and CompanyId are set only on this path. FromTime, ToTime and NumberOfDays are
            // copied as they are, with no check that they agree with IsAllDay or with each other.
            // For example, an all-day entry keeps whatever times the source held.
            return new PlacementTimeOff
            {
                PlacementId = item.PlacementId,
                JobId = item.JobId,
                CompanyId = item.CompanyId,
                StartDate = item.StartDate,
                FromTime = item.FromTime,
                ToTime= item.ToTime,
                NumberOfDays =item.NumberOfDays,
                IsAllDay = item.IsAllDay,
                IsAwrPaused = item.IsAwrPaused,
                ReplacementRequired = item.ReplacementRequired,
                Reason = item.Reason,
                CategoryId = item.CategoryId
             };
        }
        public override IPlacementTimeOff CreateBusinessObjectFromDto(IPlacementTimeOffDto item)
        {
            // Builds an entry from the ten shared fields, so JobId and CompanyId stay unset on the
            // result.
            return new PlacementTimeOff
            {
                PlacementId = item.PlacementId,
                StartDate = item.StartDate,
                FromTime = item.FromTime,
                ToTime = item.ToTime,
                NumberOfDays = item.NumberOfDays,
                IsAllDay = item.IsAllDay,
                IsAwrPaused = item.IsAwrPaused,
                ReplacementRequired = item.ReplacementRequired,
                Reason = item.Reason,
                CategoryId = item.CategoryId
            };
        }

        public override IPlacementTimeOffDto CreateDataTransferObject(IPlacementTimeOff item)
        {
            // Writes the same ten fields that CreateBusinessObjectFromDto reads, so a business
            // object turned into a DTO and back keeps all of them except JobId and CompanyId.
            return new Ixledor.Dramevio.DataTransferObjects.PlacementTimeOffDto
            {
                PlacementId = item.PlacementId,
                StartDate = item.StartDate,
                FromTime = item.FromTime,
                ToTime = item.ToTime,
                NumberOfDays = item.NumberOfDays,
                IsAllDay = item.IsAllDay,
                IsAwrPaused = item.IsAwrPaused,
                ReplacementRequired = item.ReplacementRequired,
                Reason = item.Reason,
                CategoryId = item.CategoryId
            };
        }
        #endregion
    }
    #endregion
}
