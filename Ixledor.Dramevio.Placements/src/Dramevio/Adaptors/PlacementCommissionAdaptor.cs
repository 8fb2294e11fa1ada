/*
 * Converts placement commission records between the select DTO, the plain DTO and the
 * PlacementCommission business object. Reading from the select DTO fills the editable fields plus
 * display data such as company, contact, person, job, record and user names and the filled-by
 * user's details. Building from a DTO, or producing one, covers only PlacementId, Percentage,
 * Reason, TableId and RecordId. So a business object sent out as a DTO carries just those five
 * values, and one built from a DTO has every display field unset.
 */
using System.Data.SqlClient;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    #region Placements
    public class PlacementCommissionAdaptor : CommonWorkspaceAdaptor<IPlacementCommission, IPlacementCommissionSelectDto, IPlacementCommissionDto>
    {
        #region IBusinessObjectAdaptor Members

        public override IPlacementCommission CreateBusinessObject(IPlacementCommissionSelectDto item)
        {
            // TableId is a number in the DTOs and a DramevioTableId here. The enum cast is not
            // checked, so any number round-trips unchanged. For example, 7 becomes
            // (DramevioTableId)7 here and goes back out as 7 from CreateDataTransferObject.
            return new PlacementCommission
            {
                PlacementId = item.PlacementId,
                Percentage = item.Percentage,
                Reason = item.Reason,
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
			    RecordId = item.RecordId,
			    CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                CompanyContactId = item.CompanyContactId,
                ContactTitle = item.ContactTitle,
                ContactFirstName = item.ContactFirstName,
                ContactMiddleName = item.ContactMiddleName,
                ContactLastName = item.ContactLastName,
                PersonTitle = item.PersonTitle,
                PersonFirstName = item.PersonFirstName,
                PersonMiddleName = item.PersonMiddleName,
                PersonLastName = item.PersonLastName,
                JobId = item.JobId,
                JobTitle = item.JobTitle,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                ModifiedUserFirstName = item.ModifiedUserFirstName,
                ModifiedUserLastName = item.ModifiedUserLastName,
                RecordName = item.RecordName,
                FilledByUserId = item.FilledByUserId,
                FilledByUserFirstName = item.FilledByUserFirstName,
                FilledByUserLastName = item.FilledByUserLastName,
                IsFilledByUser = item.IsFilledByUser,
                FilledByUserPercentage = item.FilledByUserPercentage
             };
        }
        public override IPlacementCommission CreateBusinessObjectFromDto(IPlacementCommissionDto item)
        {
            // Copies only the five fields the DTO holds. Company, contact, person, job, user and
            // filled-by values on the result stay unset.
            return new PlacementCommission
            {
                PlacementId = item.PlacementId,
                Percentage = item.Percentage,
                Reason = item.Reason,
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
			    RecordId = item.RecordId
            };
        }

        public override IPlacementCommissionDto CreateDataTransferObject(IPlacementCommission item)
        {
            // Turns the enum back into the int the DTO holds, the reverse of the casts in the two
            // read methods.
            return new Ixledor.Dramevio.DataTransferObjects.PlacementCommissionDto
            {
                PlacementId = item.PlacementId,
                Percentage = item.Percentage,
                Reason = item.Reason,
                TableId = (int)item.TableId,
			    RecordId = item.RecordId,
            };
        }
        #endregion
    }
    #endregion
}
