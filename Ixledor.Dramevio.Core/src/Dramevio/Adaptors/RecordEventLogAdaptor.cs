/*
 * Maps record event log entries between the select DTO, the RecordEventLog business object and the
 * save DTO. Each entry is a comment of a given RecordEventLogRecordType attached to one record by
 * TableId and RecordId. All three conversions copy the same four fields; the table id and record
 * type are enums on the object and int and byte in the save DTO.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
	public class RecordEventLogAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<global::Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IRecordEventLog, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordEventLogSelectDto, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordEventLogDto>
	{
		public override IRecordEventLog CreateBusinessObject(IRecordEventLogSelectDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordEventLog
			{
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				RecordType = (RecordEventLogRecordType)item.RecordType,
				Comment = item.Comment
			};
		}

		public override IRecordEventLog CreateBusinessObjectFromDto(IRecordEventLogDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordEventLog
			{
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				RecordType = (RecordEventLogRecordType)item.RecordType,
				Comment = item.Comment
			};
		}

		/// <summary>
		/// RecordType is narrowed to byte, so only type values from 0 to 255 round-trip unchanged.
		/// </summary>
		public override IRecordEventLogDto CreateDataTransferObject(IRecordEventLog item)
		{
			return new global::Ixledor.Dramevio.DataTransferObjects.RecordEventLogDto
			{
				TableId = (int)item.TableId,
				RecordId = item.RecordId,
				RecordType = (byte)item.RecordType,
				Comment = item.Comment
			};
		}
	}
}
