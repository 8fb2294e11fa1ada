/*
 * Converts placement cover options between the select DTO, the plain DTO and the
 * PlacementCoverOption business object. The select DTO also supplies JobId, JobTitle, the
 * placement's start and end dates and TypeName. The DTO path copies only PlacementId,
 * CoverPlacementId, the cover start and end times, TypeListItemId and Notes, so those extra values
 * do not survive a trip through a DTO.
 */
using System.Data.SqlClient;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    #region Placements
    public class PlacementCoverOptionAdaptor : CommonWorkspaceAdaptor<IPlacementCoverOption, IPlacementCoverOptionSelectDto, IPlacementCoverOptionDto>
    {
        #region IBusinessObjectAdaptor Members

        public override IPlacementCoverOption CreateBusinessObject(IPlacementCoverOptionSelectDto item)
        {
            // JobId, JobTitle, PlacementStartDate, PlacementEndDate and TypeName are filled only
            // here. Neither other method reads or writes them, so they are lost once the object
            // passes through CreateDataTransferObject.
            return new PlacementCoverOption
            {
                JobId = item.JobId,
                PlacementId = item.PlacementId,
                CoverPlacementId = item.CoverPlacementId,
                CoverStartDateTime = item.CoverStartDateTime,
                CoverEndDateTime = item.CoverEndDateTime,
                TypeListItemId = item.TypeListItemId,
                Notes = item.Notes,
                JobTitle = item.JobTitle,
                PlacementStartDate = item.PlacementStartDate,
                PlacementEndDate = item.PlacementEndDate,
                TypeName = item.TypeName,
             };
        }
        public override IPlacementCoverOption CreateBusinessObjectFromDto(IPlacementCoverOptionDto item)
        {
            // Builds a cover option from the six DTO fields. JobId, JobTitle, the placement dates
            // and TypeName stay unset on the result.
            return new PlacementCoverOption
            {
                PlacementId = item.PlacementId,
                CoverPlacementId = item.CoverPlacementId,
                CoverStartDateTime = item.CoverStartDateTime,
                CoverEndDateTime = item.CoverEndDateTime,
                TypeListItemId = item.TypeListItemId,
                Notes = item.Notes
            };
        }

        public override IPlacementCoverOptionDto CreateDataTransferObject(IPlacementCoverOption item)
        {
            // Only TypeListItemId goes out, not TypeName, so changing TypeName on the business
            // object has no effect on the DTO.
            return new Ixledor.Dramevio.DataTransferObjects.PlacementCoverOptionDto
            {
                PlacementId = item.PlacementId,
                CoverPlacementId = item.CoverPlacementId,
                CoverStartDateTime = item.CoverStartDateTime,
                CoverEndDateTime = item.CoverEndDateTime,
                TypeListItemId = item.TypeListItemId,
                Notes = item.Notes
            };
        }
        #endregion
    }
    #endregion
}
