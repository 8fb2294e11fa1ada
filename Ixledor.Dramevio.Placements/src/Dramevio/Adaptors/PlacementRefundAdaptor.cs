/*
 * Converts placement refunds between the select DTO, the plain DTO and the PlacementRefund
 * business object. The select DTO adds the created and modified users' names and a Currency value
 * next to CurrencyId. The DTO path copies just PlacementId, RefundValue, Notes, InvoiceDateTime,
 * AppliedDate and CurrencyId.
 */
using System.Data.SqlClient;
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    #region Placements
    public class PlacementRefundAdaptor : CommonWorkspaceAdaptor<IPlacementRefund, IPlacementRefundSelectDto, IPlacementRefundDto>
    {
        #region IBusinessObjectAdaptor Members

        public override IPlacementRefund CreateBusinessObject(IPlacementRefundSelectDto item)
        {
            // Currency is taken as given and not checked against CurrencyId. Only CurrencyId
            // reaches the DTO, so a change to Currency alone is not carried out.
            return new PlacementRefund
            {
                PlacementId = item.PlacementId,
                RefundValue = item.RefundValue,
                Notes = item.Notes,
                InvoiceDateTime = item.InvoiceDateTime,
                AppliedDate = item.AppliedDate,
                CurrencyId = item.CurrencyId,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                ModifiedUserFirstName = item.ModifiedUserFirstName,
                ModifiedUserLastName = item.ModifiedUserLastName,
                Currency = item.Currency
        };
        }
        public override IPlacementRefund CreateBusinessObjectFromDto(IPlacementRefundDto item)
        {
            // Builds a refund holding only the six DTO fields. The user names and Currency stay
            // unset, so code using this result must not depend on them.
            return new PlacementRefund
            {
                PlacementId = item.PlacementId,
                RefundValue = item.RefundValue,
                Notes = item.Notes,
                InvoiceDateTime = item.InvoiceDateTime,
                AppliedDate = item.AppliedDate,
                CurrencyId = item.CurrencyId
       };
        }

        public override IPlacementRefundDto CreateDataTransferObject(IPlacementRefund item)
        {
            // Sends CurrencyId but not Currency or the user names, so the DTO holds exactly the
            // six values that CreateBusinessObjectFromDto reads back.
            return new Ixledor.Dramevio.DataTransferObjects.PlacementRefundDto
            {
                PlacementId = item.PlacementId,
                RefundValue = item.RefundValue,
                Notes = item.Notes,
                InvoiceDateTime = item.InvoiceDateTime,
                AppliedDate = item.AppliedDate,
                CurrencyId = item.CurrencyId
            };
        }
        #endregion
    }
    #endregion
}
