/*
 * Carries money and count figures for one placement: past and total charge and payment, and the
 * number of extensions; it only stores values and computes none.
 */
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// Class to store useful statistics for placement
	/// </summary>
	public class PlacementRecordStatistics : CommonDataTransferObject, IPlacementRecordStatistics
	{
		#region Public properties
		public decimal PastCharge { get; set; }

		public decimal PastPayment { get; set; }

		public decimal TotalCharge { get; set; }

		public decimal TotalPayment { get; set; }

		public int ExtensionCount { get; set; }
		#endregion
	}
}
