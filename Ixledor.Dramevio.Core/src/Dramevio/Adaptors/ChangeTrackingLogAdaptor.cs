/*
 * Converts change tracking log entries between the select row, the business object and the DTO.
 * All three methods copy the same eight fields, so an entry survives a round trip through the DTO
 * unchanged. Only TableId and ChangeType change type: they are stored as ints and read back as
 * enums.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class ChangeTrackingLogAdaptor : CommonWorkspaceAdaptor<IChangeTrackingLog, IChangeTrackingLogSelectDto, IChangeTrackingLogDto>
    {
		#region CreateBusinessObject

        /// <summary>
        /// Casting TableId and ChangeType from int to their enums does no range check, so an
        /// unrecognised number is kept as an unnamed enum value. For example, a ChangeType of 7
        /// with no matching member still comes out as 7 when the entry is converted back to a DTO.
        /// </summary>
        public override IChangeTrackingLog CreateBusinessObject(IChangeTrackingLogSelectDto item)
		{
            return new ChangeTrackingLog
            {
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				ChangeType = (ChangeTrackingLogChangeType)item.ChangeType,
				OriginalRecordId = item.OriginalRecordId,
				NewRecordId = item.NewRecordId,
				OriginalValue = item.OriginalValue,
				NewValue = item.NewValue,
				SourceComputerName = item.SourceComputerName,
			};
		}

		#endregion

		#region CreateBusinessObjectFromDto

        public override IChangeTrackingLog CreateBusinessObjectFromDto(IChangeTrackingLogDto item)
        {
            return new ChangeTrackingLog
            {
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				ChangeType = (ChangeTrackingLogChangeType)item.ChangeType,
				OriginalRecordId = item.OriginalRecordId,
				NewRecordId = item.NewRecordId,
				OriginalValue = item.OriginalValue,
				NewValue = item.NewValue,
				SourceComputerName = item.SourceComputerName,
			};            
        }

		#endregion

		#region CreateDataTransferObject

		public override IChangeTrackingLogDto CreateDataTransferObject(IChangeTrackingLog item)
		{
			return new DataTransferObjects.ChangeTrackingLogDto
			{
				TableId = (int)item.TableId,
				RecordId = item.RecordId,
				ChangeType = (int)item.ChangeType,
				OriginalRecordId = item.OriginalRecordId,
				NewRecordId = item.NewRecordId,
				OriginalValue = item.OriginalValue,
				NewValue = item.NewValue,
				SourceComputerName = item.SourceComputerName,
			};
		}

		#endregion
	}
}
