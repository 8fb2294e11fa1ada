/*
 * Converts placement check-in log entries between the select DTO, the plain DTO and the
 * PlacementCheckInLog business object. Only rows read through the select DTO carry the person's
 * title and names. The plain DTO holds just PlacementId, CheckedForDate, Comment and Result. So
 * those names are dropped when a business object becomes a DTO, and they are left unset when one
 * is built from a DTO.
 */
using System.Data.SqlClient;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    #region Placements
    public class PlacementCheckInLogAdaptor : CommonWorkspaceAdaptor<IPlacementCheckInLog, IPlacementCheckInLogSelectDto, IPlacementCheckInLogDto>
    {
        #region IBusinessObjectAdaptor Members

        public override IPlacementCheckInLog CreateBusinessObject(IPlacementCheckInLogSelectDto item)
        {
            // The cast to PlacementCheckinLogResult is not checked, so a value with no matching
            // enum member passes through unchanged. The person's title and names are filled only
            // on this path.
            return new PlacementCheckInLog
            {
                PlacementId = item.PlacementId,
                CheckedForDate = item.CheckedForDate,
                Comment = item.Comment,
                Result = (Ixledor.Dramevio.Lib.Placements.PlacementCheckinLogResult)item.Result,
                PersonTitle = item.PersonTitle,
                PersonFirstName = item.PersonFirstName,
                PersonMiddleName = item.PersonMiddleName,
                PersonLastName = item.PersonLastName
        };
        }
        /// <summary>
        /// Builds a log entry from the four DTO fields only, so all four person name properties
        /// stay unset on the result.
        /// </summary>
        public override IPlacementCheckInLog CreateBusinessObjectFromDto(IPlacementCheckInLogDto item)
        {
            return new PlacementCheckInLog
            {
                PlacementId = item.PlacementId,
                CheckedForDate = item.CheckedForDate,
                Comment = item.Comment,
                Result = (Ixledor.Dramevio.Lib.Placements.PlacementCheckinLogResult)item.Result
       };
        }

        public override IPlacementCheckInLogDto CreateDataTransferObject(IPlacementCheckInLog item)
        {
            // Result goes back as a byte, the numeric form the DTO holds. The person's names are
            // not sent.
            return new Ixledor.Dramevio.DataTransferObjects.PlacementCheckInLogDto
            {
                PlacementId = item.PlacementId,
                CheckedForDate = item.CheckedForDate,
                Comment = item.Comment,
                Result = (byte)item.Result
            };
        }
        #endregion
    }
    #endregion
}
