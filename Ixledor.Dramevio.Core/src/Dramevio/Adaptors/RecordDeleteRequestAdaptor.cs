/*
 * Converts record delete requests between the select DTO, the RecordDeleteRequest business object
 * and the save DTO. A request identifies a record by TableId and RecordId, with its name and
 * details, the requesting user and machine, a reason list item, a comment, and who carried out the
 * deletion. The select DTO adds display data that the save path lacks: the requester's and
 * deleter's names, the reason name, a go-to table and record, the record's current status and a
 * total record count.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
	public class RecordDeleteRequestAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<global::Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IRecordDeleteRequest, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordDeleteRequestSelectDto, global::Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IRecordDeleteRequestDto>
	{
		/// <summary>
		/// GoToTableId is cast to a non-nullable DramevioTableId, and CurrentRecordStatus becomes
		/// the shared RecordStatus enum. Neither cast checks the number against the enum's defined
		/// members.
		/// </summary>
		public override IRecordDeleteRequest CreateBusinessObject(IRecordDeleteRequestSelectDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordDeleteRequest
			{
				UserId = item.UserId,
				DeleteReasonListItemId = item.DeleteReasonListItemId,
				RequestedMachineName = item.RequestedMachineName,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				RecordName = item.RecordName,
				RecordDetails = item.RecordDetails,
				Comment = item.Comment,
				IsDeleted = item.IsDeleted,
				DeletedByUserId = item.DeletedByUserId,
				DeletedMachineName = item.DeletedMachineName,
				RequestedUserFirstName = item.RequestedUserFirstName,
				RequestedUserLastName = item.RequestedUserLastName,
				DeletedUserFirstName = item.DeletedUserFirstName,
				DeletedUserLastName = item.DeletedUserLastName,
				ReasonName = item.ReasonName,
				GoToTableId = (DramevioTableId)item.GoToTableId,
				GoToRecordId = item.GoToRecordId,
				CurrentRecordStatus = (Ixledor.Common.Lib.Enums.RecordStatus)item.CurrentRecordStatus,
				TotalRecordCount = item.TotalRecordCount
			};
		}

		/// <summary>
		/// Only the eleven stored fields are set here. The names, reason name, go-to target,
		/// current status and TotalRecordCount stay at their defaults, and CreateDataTransferObject
		/// writes back those same eleven fields.
		/// </summary>
		public override IRecordDeleteRequest CreateBusinessObjectFromDto(IRecordDeleteRequestDto item)
		{
			return new global::Ixledor.Dramevio.BusinessObjects.RecordDeleteRequest
			{
				UserId = item.UserId,
				DeleteReasonListItemId = item.DeleteReasonListItemId,
				RequestedMachineName = item.RequestedMachineName,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				RecordName = item.RecordName,
				RecordDetails = item.RecordDetails,
				Comment = item.Comment,
				IsDeleted = item.IsDeleted,
				DeletedByUserId = item.DeletedByUserId,
				DeletedMachineName = item.DeletedMachineName
			};
		}

		public override IRecordDeleteRequestDto CreateDataTransferObject(IRecordDeleteRequest item)
		{
			return new global::Ixledor.Dramevio.DataTransferObjects.RecordDeleteRequestDto
			{
				UserId = item.UserId,
				DeleteReasonListItemId = item.DeleteReasonListItemId,
				RequestedMachineName = item.RequestedMachineName,
				TableId = (int)item.TableId,
				RecordId = item.RecordId,
				RecordName = item.RecordName,
				RecordDetails = item.RecordDetails,
				Comment = item.Comment,
				IsDeleted = item.IsDeleted,
				DeletedByUserId = item.DeletedByUserId,
				DeletedMachineName = item.DeletedMachineName
			};
		}
	}
}
