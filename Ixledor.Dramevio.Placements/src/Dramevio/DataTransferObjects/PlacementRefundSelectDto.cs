/*
 * Adds a Currency string to the placement refund data used for reads.
 */
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
	public class PlacementRefundSelectDto : PlacementRefundDto, IPlacementRefundSelectDto
	{
		public string Currency { get; set; }
	}
}
