/*
 * Adds the currency key to a placement fee as read back.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public class PlacementFeeSelectDto : PlacementFeeDto, IPlacementFeeSelectDto
    {
        public int CurrencyId { get; set; }
    }
}
