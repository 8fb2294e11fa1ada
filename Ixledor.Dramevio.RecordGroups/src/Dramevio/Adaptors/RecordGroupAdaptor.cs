/*
 * Maps record groups between the select DTO read from storage, the writable DTO and the
 * RecordGroup business object. Reading from the select DTO copies the full set of display fields.
 * The writable DTO round trip carries only name, table, owner and record type, with casts turning
 * the integer table id and byte record type into their enums and back.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

using Ixledor.Dramevio.Lib.Common;
namespace Ixledor.Dramevio.Adaptors
{
	public class RecordGroupAdaptor : CommonWorkspaceAdaptor<IRecordGroup, IRecordGroupSelectDto, IRecordGroupDto>
	{
		public override IRecordGroup CreateBusinessObject(IRecordGroupSelectDto item)
		{
			return new RecordGroup
			{
				Name = item.Name,
				TableId = (DramevioTableId)item.TableId,
				OwnerUserId = item.OwnerUserId,
				RecordType = (RecordGroupRecordType)item.RecordType,
				IsShared = item.IsShared,
				IsPersonal = item.IsPersonal,
				IsGlobal = item.IsGlobal,
				CanAssign = item.CanAssign,
				CanRemove = item.CanRemove,
				CanFlag = item.CanFlag,
				IsHidden = item.IsHidden,
				SharedCount = item.SharedCount,
				RecordGroupLinkId = item.RecordGroupLinkId,
				OwnerUserFirstName = item.OwnerUserFirstName,
				OwnerUserLastName = item.OwnerUserLastName,
				RowNumber = item.RowNumber,
				RecordCount = item.RecordCount,
			    OwnerUserJobTitle = item.OwnerUserJobTitle
			};
		}

		/// <summary>
		/// Only the four persisted fields are copied; flags, counts and owner names keep their
		/// defaults on the new object.
		/// </summary>
		public override IRecordGroup CreateBusinessObjectFromDto(IRecordGroupDto item)
		{
			return new RecordGroup
			{
				Name = item.Name,
				TableId = (DramevioTableId)item.TableId,
				OwnerUserId = item.OwnerUserId,
				RecordType = (RecordGroupRecordType)item.RecordType,
               
			};
		}

		/// <summary>
		/// The int and byte casts reverse the enum casts used when reading, so a group written and
		/// read back keeps its table and record type.
		/// </summary>
		public override IRecordGroupDto CreateDataTransferObject(IRecordGroup item)
		{
			return new RecordGroupDto
			{
				Name = item.Name,
				TableId = (int)item.TableId,
				OwnerUserId = item.OwnerUserId,
				RecordType = (byte)item.RecordType
			};
		}


	}
}
