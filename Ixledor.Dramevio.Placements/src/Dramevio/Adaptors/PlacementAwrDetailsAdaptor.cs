/*
 * Maps placement Awr details between three shapes: a select DTO, a plain DTO and the
 * PlacementAwrDetails business object, by overriding the three factory methods of
 * CommonWorkspaceAdaptor. All three methods copy the same four fields: PlacementId,
 * AwrNotifiedDate, AwrWeeks and NotifiedByUserId. A business object turned into a DTO and back
 * therefore keeps every value.
 */
using System.Data.SqlClient;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    #region Placements
    public class PlacementAwrDetailsAdaptor : CommonWorkspaceAdaptor<IPlacementAwrDetails, IPlacementAwrDetailsSelectDto, IPlacementAwrDetailsDto>
    {
        #region IBusinessObjectAdaptor Members

        /// <summary>
        /// Each method returns a new object and keeps no state between calls. A null item throws a
        /// NullReferenceException as soon as its first property is read.
        /// </summary>
        public override IPlacementAwrDetails CreateBusinessObject(IPlacementAwrDetailsSelectDto item)
        {
            return new PlacementAwrDetails
            {
                PlacementId = item.PlacementId,
                AwrNotifiedDate = item.AwrNotifiedDate,
                AwrWeeks = item.AwrWeeks,
                NotifiedByUserId = item.NotifiedByUserId,

             };
        }
        public override IPlacementAwrDetails CreateBusinessObjectFromDto(IPlacementAwrDetailsDto item)
        {
            return new PlacementAwrDetails
            {
                PlacementId = item.PlacementId,
                AwrNotifiedDate = item.AwrNotifiedDate,
                AwrWeeks = item.AwrWeeks,
                NotifiedByUserId = item.NotifiedByUserId
            };
        }

        public override IPlacementAwrDetailsDto CreateDataTransferObject(IPlacementAwrDetails item)
        {
            // Builds the concrete DTO class and returns it through the IPlacementAwrDetailsDto
            // interface, carrying out the same four values that the read methods take in.
            return new Ixledor.Dramevio.DataTransferObjects.PlacementAwrDetailsDto
            {
                PlacementId = item.PlacementId,
                AwrNotifiedDate = item.AwrNotifiedDate,
                AwrWeeks = item.AwrWeeks,
                NotifiedByUserId = item.NotifiedByUserId,

            };
        }
        #endregion
    }
    #endregion
}
