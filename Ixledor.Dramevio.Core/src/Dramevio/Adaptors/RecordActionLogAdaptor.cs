/*
 * Maps record action log entries between the select DTO, the RecordActionLog business object and
 * the save DTO. Each entry ties an action type to a record by TableId and RecordId, together with
 * the acting user, the verification details and the deletion details. All three conversions copy
 * the same seventeen fields, so no path drops a field. TableId and ActionType are DramevioTableId
 * and RecordActionLogType on the object and plain numbers in the DTOs.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
	public class RecordActionLogAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<global::Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IRecordActionLog, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordActionLogSelectDto, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordActionLogDto>
	{
		/// <summary>
		/// The select DTO has no extra display columns here, so this body matches
		/// CreateBusinessObjectFromDto field for field. A field added to one should also be added
		/// to the other and to CreateDataTransferObject to keep all three in step.
		/// </summary>
		public override IRecordActionLog CreateBusinessObject(IRecordActionLogSelectDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordActionLog
			{
				ActionedUserId = item.ActionedUserId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				ActionType = (RecordActionLogType)item.ActionType,
				Comment = item.Comment,
				VerificationComment = item.VerificationComment,
				VerifiedByUserId = item.VerifiedByUserId,
				VerifiedDateTime = item.VerifiedDateTime,
				IsVerified = item.IsVerified,
				ActionReasonListItemId = item.ActionReasonListItemId,
				RequestedMachineName = item.RequestedMachineName,
				RecordName = item.RecordName,
				RecordDetails = item.RecordDetails,
				IsActioned = item.IsActioned,
				DeletedByUserId = item.DeletedByUserId,
				DeletedMachineName = item.DeletedMachineName,
				DeleteActionedDate = item.DeleteActionedDate
			};
		}

		public override IRecordActionLog CreateBusinessObjectFromDto(IRecordActionLogDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordActionLog
			{
				ActionedUserId = item.ActionedUserId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				ActionType = (RecordActionLogType)item.ActionType,
				Comment = item.Comment,
				VerificationComment = item.VerificationComment,
				VerifiedByUserId = item.VerifiedByUserId,
				VerifiedDateTime = item.VerifiedDateTime,
				IsVerified = item.IsVerified,
				ActionReasonListItemId = item.ActionReasonListItemId,
				RequestedMachineName = item.RequestedMachineName,
				RecordName = item.RecordName,
				RecordDetails = item.RecordDetails,
				IsActioned = item.IsActioned,
				DeletedByUserId = item.DeletedByUserId,
				DeletedMachineName = item.DeletedMachineName,
				DeleteActionedDate = item.DeleteActionedDate
			};
		}

		/// <summary>
		/// TableId goes out as short, unlike the int used by the other record adaptors, so only
		/// table ids from -32768 to 32767 keep their value in this DTO. ActionType goes out as
		/// byte, so only values from 0 to 255 keep theirs.
		/// </summary>
		public override IRecordActionLogDto CreateDataTransferObject(IRecordActionLog item)
		{
			return new global::Ixledor.Dramevio.DataTransferObjects.RecordActionLogDto
			{
				ActionedUserId = item.ActionedUserId,
				TableId = (short)item.TableId,
				RecordId = item.RecordId,
				ActionType = (byte)item.ActionType,
				Comment = item.Comment,
				VerificationComment = item.VerificationComment,
				VerifiedByUserId = item.VerifiedByUserId,
				VerifiedDateTime = item.VerifiedDateTime,
				IsVerified = item.IsVerified,
				ActionReasonListItemId = item.ActionReasonListItemId,
				RequestedMachineName = item.RequestedMachineName,
				RecordName = item.RecordName,
				RecordDetails = item.RecordDetails,
				IsActioned = item.IsActioned,
				DeletedByUserId = item.DeletedByUserId,
				DeletedMachineName = item.DeletedMachineName,
				DeleteActionedDate = item.DeleteActionedDate
			};
		}
	}
}
