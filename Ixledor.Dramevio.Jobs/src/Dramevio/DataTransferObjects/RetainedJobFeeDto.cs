/*
 * Holds one retained-job fee stage for a job on top of CommonDataTransferObject. It carries the
 * stage and its order, a value with a byte value-type code, invoice and confirmation dates, notes,
 * and the paid and confirmed amounts.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
	using System;

	using Ixledor.Common.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;

	/// <summary>
	/// A class which represents the DataTransferObject for entities of type RetainedJobFee.
	/// </summary>
	public class RetainedJobFeeDto : CommonDataTransferObject, IRetainedJobFeeDto
	{
		#region Properties

		public int RecordType { get; set; }
		public int JobId { get; set; }
		public int StageListItemId { get; set; }
		/// <summary>
		/// Value is non-nullable, while AmountPaid and AmountConfirmed are nullable, so a stage can
		/// carry a value with no amounts recorded. Nothing here compares the three amounts.
		/// </summary>
		public decimal Value { get; set; }
		public byte ValueType { get; set; }
		public Nullable<DateTime> InvoiceCheckDate { get; set; }
		public Nullable<DateTime> InvoicedDate { get; set; }
		public string Notes { get; set; }
		public int StageOrderNumber { get; set; }
		public Nullable<DateTime> ConfirmedDate { get; set; }
		public Nullable<decimal> AmountPaid { get; set; }
		public Nullable<decimal> AmountConfirmed { get; set; }

		#endregion Properties
	}
}
