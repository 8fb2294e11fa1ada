/*
 * Maps links between a record group and a record across the select DTO, the writable DTO and the
 * RecordGroupLink business object. Reading from storage fills in ownership, group name, group
 * count and permission fields. The writable DTO direction carries only the group, record and table
 * ids. Writing out also passes the batch fields RecordIdList, IdList, ReplaceAll and MaxRecords.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
	public class RecordGroupLinkAdaptor : CommonWorkspaceAdaptor<IRecordGroupLink, IRecordGroupLinkSelectDto, IRecordGroupLinkDto>
	{
		public override IRecordGroupLink CreateBusinessObject(IRecordGroupLinkSelectDto item)
		{
			return new RecordGroupLink
			{
				RecordGroupId = item.RecordGroupId,
				RecordId = item.RecordId,
				TableId = (DramevioTableId)item.TableId,
				RecordType = (RecordGroupRecordType)item.RecordType,
				OwnerUserId = item.OwnerUserId,
				RecordGroupName = item.RecordGroupName,
				RecordGroupCount = item.RecordGroupCount,
				CanAssign = item.CanAssign,
				CanRemove = item.CanRemove
			};
		}

		/// <summary>
		/// Record type, owner and permission fields are not set here, so they keep their defaults.
		/// </summary>
		public override IRecordGroupLink CreateBusinessObjectFromDto(IRecordGroupLinkDto item)
		{
			return new RecordGroupLink
			{
				RecordGroupId = item.RecordGroupId,
				RecordId = item.RecordId,
				TableId = (DramevioTableId)item.TableId
			};
		}

		public override IRecordGroupLinkDto CreateDataTransferObject(IRecordGroupLink item)
		{
			return new RecordGroupLinkDto
			{
				RecordGroupId = item.RecordGroupId,
				RecordId = item.RecordId,
				TableId = (int)item.TableId,
				RecordIdList = item.RecordIdList,
				ReplaceAll = item.ReplaceAll,
                MaxRecords = item.MaxRecords,
			    IdList = item.IdList
			};
		}
	}
}
