/*
 * Maps record forwarding entries between the select DTO, the RecordForwarding business object and
 * the save DTO. Each entry pairs a source record with a forwarded record, each given by a table id
 * and record id, and adds a status list item, a tier level and notes. All three conversions copy
 * the same seven fields, so no path drops data.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
	public class RecordForwardingAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<global::Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IRecordForwarding, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordForwardingSelectDto, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordForwardingDto>
	{
		public override IRecordForwarding CreateBusinessObject(IRecordForwardingSelectDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordForwarding
			{
				SourceTableId = (DramevioTableId)item.SourceTableId,
				SourceRecordId = item.SourceRecordId,
				ForwardedTableId = (DramevioTableId)item.ForwardedTableId,
				ForwardedRecordId = item.ForwardedRecordId,
				StatusListItemId = item.StatusListItemId,
				TierLevel = item.TierLevel,
				Notes = item.Notes
			};
		}

		public override IRecordForwarding CreateBusinessObjectFromDto(IRecordForwardingDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordForwarding
			{
				SourceTableId = (DramevioTableId)item.SourceTableId,
				SourceRecordId = item.SourceRecordId,
				ForwardedTableId = (DramevioTableId)item.ForwardedTableId,
				ForwardedRecordId = item.ForwardedRecordId,
				StatusListItemId = item.StatusListItemId,
				TierLevel = item.TierLevel,
				Notes = item.Notes
			};
		}

		/// <summary>
		/// Both table ids leave as int and return through unchecked casts to DramevioTableId, so a
		/// number with no enum member is kept as it is rather than rejected.
		/// </summary>
		public override IRecordForwardingDto CreateDataTransferObject(IRecordForwarding item)
		{
			return new global::Ixledor.Dramevio.DataTransferObjects.RecordForwardingDto
			{
				SourceTableId = (int)item.SourceTableId,
				SourceRecordId = item.SourceRecordId,
				ForwardedTableId = (int)item.ForwardedTableId,
				ForwardedRecordId = item.ForwardedRecordId,
				StatusListItemId = item.StatusListItemId,
				TierLevel = item.TierLevel,
				Notes = item.Notes
			};
		}
	}
}
