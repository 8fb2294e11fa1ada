/*
 * Maps placement fee terms between the select DTO, the PlacementFee business object and the save
 * DTO. Each path copies the business terms id, name, value, permanent and temporary flags, and
 * scale value limit. FinancialScale and FeeType are converted between their numeric DTO form and
 * the FinancialScale and PlacementFeeType enums.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
	public class PlacementFeeAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<global::Ixledor.Dramevio.Interfaces.BusinessObjects.IPlacementFee, global::Ixledor.Dramevio.Interfaces.DataTransferObjects.IPlacementFeeSelectDto, global::Ixledor.Dramevio.Interfaces.DataTransferObjects.IPlacementFeeDto>
	{
		public override IPlacementFee CreateBusinessObject(IPlacementFeeSelectDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.PlacementFee
			{
				BusinessTermsId = item.BusinessTermsId,
				Name = item.Name,
				FinancialScale = (global::Ixledor.Dramevio.Lib.Common.FinancialScale)item.FinancialScale,
				Value = item.Value,
				IsPermanent = item.IsPermanent,
				IsTemporary = item.IsTemporary,
				CurrencyId = item.CurrencyId,
				FeeType = (global::Ixledor.Dramevio.Lib.Common.PlacementFeeType)item.FeeType,
				ScaleValueLimit = item.ScaleValueLimit
			};
		}

		/// <summary>
		/// Unlike CreateBusinessObject, this path sets no CurrencyId, so a fee rebuilt from a save
		/// DTO keeps its currency at the default.
		/// </summary>
		public override IPlacementFee CreateBusinessObjectFromDto(IPlacementFeeDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.PlacementFee
			{
				BusinessTermsId = item.BusinessTermsId,
				Name = item.Name,
				FinancialScale = (global::Ixledor.Dramevio.Lib.Common.FinancialScale)item.FinancialScale,
				Value = item.Value,
				IsPermanent = item.IsPermanent,
				IsTemporary = item.IsTemporary,
				FeeType = (global::Ixledor.Dramevio.Lib.Common.PlacementFeeType)item.FeeType,
				ScaleValueLimit = item.ScaleValueLimit
			};
		}

		/// <summary>
		/// The outgoing DTO also leaves out CurrencyId, so a currency read through the select DTO
		/// is not written back by this adaptor. FinancialScale and FeeType are narrowed to byte, so
		/// only values from 0 to 255 round-trip unchanged.
		/// </summary>
		public override IPlacementFeeDto CreateDataTransferObject(IPlacementFee item)
		{
			return new global::Ixledor.Dramevio.DataTransferObjects.PlacementFeeDto
			{
				BusinessTermsId = item.BusinessTermsId,
				Name = item.Name,
				FinancialScale = (byte)item.FinancialScale,
				Value = item.Value,
				IsPermanent = item.IsPermanent,
				IsTemporary = item.IsTemporary,
				FeeType = (byte)item.FeeType,
				ScaleValueLimit = item.ScaleValueLimit
			};
		}
	}
}
