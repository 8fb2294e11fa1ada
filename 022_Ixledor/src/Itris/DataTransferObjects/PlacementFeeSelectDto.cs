namespace Ixledor.Itris.DataTransferObjects
{
    using Ixledor.Itris.Interfaces.DataTransferObjects;

    /// <summary>
    /// Adds the currency the fee Value is expressed in.
    /// </summary>
    public class PlacementFeeSelectDto : PlacementFeeDto, IPlacementFeeSelectDto
    {
        public int CurrencyId { get; set; }
    }
}
