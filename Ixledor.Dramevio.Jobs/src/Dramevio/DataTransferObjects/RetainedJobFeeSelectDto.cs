namespace Ixledor.Dramevio.DataTransferObjects
{
	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	/// <summary>
	/// A class which represents the SelectDataTransferObject for entities of type RetainedJobFee.
	/// </summary>
	public class RetainedJobFeeSelectDto : RetainedJobFeeDto, IRetainedJobFeeSelectDto
	{
		#region IRetainedJobFeeSelectDto Members

		/// <summary>
		/// Adds joined names and the placement charge for display.
		/// </summary>
		public string CompanyName { get; set; }
		public string StageListItemName { get; set; }
		/// <summary>
		/// Not nullable, so a row always carries a charge here.
		/// </summary>
		public decimal PlacementCharge { get; set; }

		#endregion IRetainedJobFeeSelectDto Members
	}
}
