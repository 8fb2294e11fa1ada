/*
 * Converts rebate stage rows between the select DTO, the RebateStage business object and the save
 * DTO. A stage is tied to a record by TableId and RecordId and holds a rebate value with its value
 * type, plus an increment with its increment type. The numeric DTO codes become the WorkType,
 * DramevioTableId, DramevioValuePercentageType and RebateIncrementType enums on the object. On the
 * way back they are cast to byte, except TableId, which goes back as int.
 */
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Adaptors
{
	public class RebateStageAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<global::Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IRebateStage, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRebateStageSelectDto, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRebateStageDto>
	{
		/// <summary>
		/// PlacementStartDate and PreviousIncrement are set only here, from the select DTO; no
		/// other conversion in this adaptor touches them.
		/// </summary>
		public override IRebateStage CreateBusinessObject(IRebateStageSelectDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RebateStage
			{
				WorkType = (WorkType)item.WorkType,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				RebateValue = item.RebateValue,
				RebateValueType = (DramevioValuePercentageType)item.RebateValueType,
				RebateIncrement = item.RebateIncrement,
				PlacementStartDate = item.PlacementStartDate,
				RebateIncrementType = (global::Ixledor.Dramevio.Lib.Common.RebateIncrementType)item.RebateIncrementType,
				PreviousIncrement = item.PreviousIncrement
			};
		}

		/// <summary>
		/// A stage built from a save DTO has no placement start date or previous increment.
		/// CreateDataTransferObject does not write them either, so they stay at their defaults on
		/// this path.
		/// </summary>
		public override IRebateStage CreateBusinessObjectFromDto(IRebateStageDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RebateStage
			{
				WorkType = (WorkType)item.WorkType,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				RebateValue = item.RebateValue,
				RebateValueType = (DramevioValuePercentageType)item.RebateValueType,
				RebateIncrement = item.RebateIncrement,
				RebateIncrementType = (global::Ixledor.Dramevio.Lib.Common.RebateIncrementType)item.RebateIncrementType
			};
		}

		public override IRebateStageDto CreateDataTransferObject(IRebateStage item)
		{
			return new global::Ixledor.Dramevio.DataTransferObjects.RebateStageDto
			{
				WorkType = (byte)item.WorkType,
				TableId = (int)item.TableId,
				RecordId = item.RecordId,
				RebateValue = item.RebateValue,
				RebateValueType = (byte)item.RebateValueType,
				RebateIncrement = item.RebateIncrement,
				RebateIncrementType = (byte)item.RebateIncrementType
			};
		}
	}
}
