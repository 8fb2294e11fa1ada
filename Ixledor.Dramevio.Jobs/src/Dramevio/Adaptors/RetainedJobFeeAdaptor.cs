namespace Ixledor.Dramevio.Adaptors
{
	using System;
	using System.Data.SqlTypes;
	using Ixledor.Common.Adaptors;
	using Ixledor.Common.BusinessObjects;
	using Ixledor.Dramevio.BusinessObjects;
	using Ixledor.Dramevio.DataTransferObjects;
	using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
	using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
	using Ixledor.Dramevio.Lib.Common;

	/// <summary>
	/// Maps retained job fees between the select DTO, the save DTO and the business object, keeping
	/// ValueType as a byte on DTOs and as DramevioValuePercentageType on the business object.
	/// </summary>
	public class RetainedJobFeeAdaptor : CommonWorkspaceAdaptor<IRetainedJobFee, IRetainedJobFeeSelectDto, IRetainedJobFeeDto>
	{
		public override IRetainedJobFee CreateBusinessObject(IRetainedJobFeeSelectDto item)
		{
			// Only the select DTO carries CompanyName, StageListItemName and the placement charge,
			// so only objects built here have those display fields filled.
			return new RetainedJobFee
				   {
					   RecordType = item.RecordType, 
					   JobId = item.JobId, 
					   StageListItemId = item.StageListItemId, 
					   Value = item.Value, 
					   ValueType = (DramevioValuePercentageType) item.ValueType, 
					   AmountPaid = item.AmountPaid, 
					   AmountConfirmed = item.AmountConfirmed, 
					   InvoiceCheckDate = item.InvoiceCheckDate, 
					   InvoicedDate = item.InvoicedDate, 
					   Notes = item.Notes, 
					   CompanyName = item.CompanyName, 
					   StageOrderNumber = item.StageOrderNumber, 
					   ConfirmedDate = item.ConfirmedDate, 
					   StageListItemName = item.StageListItemName, 
					   PlacementTotalChargeValue = item.PlacementCharge
				   };
		}
		
		/// <summary>
		/// Builds from the save DTO, leaving CompanyName, StageListItemName and
		/// PlacementTotalChargeValue at their defaults.
		/// </summary>
		public override IRetainedJobFee CreateBusinessObjectFromDto(IRetainedJobFeeDto item)
		{
			return new RetainedJobFee
				   {
					   RecordType = item.RecordType, 
					   JobId = item.JobId, 
					   StageListItemId = item.StageListItemId, 
					   Value = item.Value, 
					   ValueType = (DramevioValuePercentageType) item.ValueType, 
					   AmountPaid = item.AmountPaid, 
					   AmountConfirmed = item.AmountConfirmed, 
					   InvoiceCheckDate = item.InvoiceCheckDate, 
					   InvoicedDate = item.InvoicedDate, 
					   Notes = item.Notes, 
					   StageOrderNumber = item.StageOrderNumber, 
					   ConfirmedDate = item.ConfirmedDate
				   };
		}

		/// <summary>
		/// The (byte) cast keeps only the low eight bits, so every DramevioValuePercentageType
		/// value must fit in a byte to survive a round trip.
		/// </summary>
		public override IRetainedJobFeeDto CreateDataTransferObject(IRetainedJobFee item)
		{
			return new RetainedJobFeeDto
				   {
					   RecordType = item.RecordType, 
					   JobId = item.JobId, 
					   StageListItemId = item.StageListItemId, 
					   Value = item.Value, 
					   ValueType = (byte) item.ValueType, 
					   AmountPaid = item.AmountPaid, 
					   AmountConfirmed = item.AmountConfirmed, 
					   InvoiceCheckDate = item.InvoiceCheckDate, 
					   InvoicedDate = item.InvoicedDate, 
					   Notes = item.Notes, 
					   StageOrderNumber = item.StageOrderNumber, 
					   ConfirmedDate = item.ConfirmedDate
				   };
		}
	}
}
