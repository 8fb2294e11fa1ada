/*
 * Maps a user's membership in a user group, with its leader and primary flags and end date, across
 * the select row, the UserGroupUserLink business object and its DTO. The select conversion also
 * fills display data about both sides: the group's name, status and type, and the member's names,
 * job title, email, image, dates, status, record type and user name. The DTO methods carry only
 * the five membership fields, so that display data stays unset on links built from a DTO.
 */
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
  public class UserGroupUserLinkAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IUserGroupUserLink, IUserGroupUserLinkSelectDto, IUserGroupUserLinkDto>
  {
    #region Methods
    /// <summary>
    /// The item must be non-null, because it is read without a guard. Status and type columns are
    /// cast straight to RecordStatus, UserGroupRecordType and UserRecordType without range checks.
    /// </summary>
    public override IUserGroupUserLink CreateBusinessObject(IUserGroupUserLinkSelectDto item)
    {
      // CreateBusinessObject: convert from SelectDto to BO
      var businessObject = new UserGroupUserLink
      {
        UserGroupId = item.UserGroupId,
        UserId = item.UserId,
        IsLeader = item.IsLeader,
        IsPrimary = item.IsPrimary,
        EndDate = item.EndDate,
        FirstName = item.FirstName,
        LastName = item.LastName,
        UserGroupRecordStatus = (RecordStatus)item.UserGroupRecordStatus,
        UserGroupName = item.UserGroupName,
        UserGroupRecordType = (UserGroupRecordType)item.UserGroupRecordType,
        CreatedUserFirstName = item.CreatedUserFirstName,
        CreatedUserLastName = item.CreatedUserLastName,
        ModifiedUserFirstName = item.ModifiedUserFirstName,
        ModifiedUserLastName = item.ModifiedUserLastName,
        JobTitle = item.JobTitle,
        EmailAddress = item.EmailAddress
      };

      // Holds the member's image reference. ImageTableId is cast to a nullable DramevioTableId, so
      // it can hold no value.
      businessObject.RecordImagePermissionGroup = new RecordImagePermissionGroup
      {
        RecordImage = new RecordImage
        {
          ImageDateTime = item.ImageDateTime,
          ImageDocumentFileId = item.ImageDocumentFileId,
          ImageDocumentId = item.ImageDocumentId,
          ImageRecordId = item.ImageRecordId,
          ImageTableId = (DramevioTableId?)item.ImageTableId
        },
        ImagePermissionGroupId = item.ImagePermissionGroupId
      };

      // EndDate in the initializer belongs to the membership, while UserStartDate and UserEndDate
      // are the user's own dates. They are set here, after the initializer, together with the
      // user's status, person id, record type and user name.
      businessObject.UserStartDate = item.UserStartDate;
      businessObject.UserEndDate = item.UserEndDate;
      businessObject.UserRecordStatus = (RecordStatus)item.UserRecordStatus;
      businessObject.PersonId = item.PersonId;
      businessObject.RecordType = (UserRecordType)item.RecordType;
      businessObject.UserName = item.UserName;

      return businessObject;
    }

    public override IUserGroupUserLink CreateBusinessObjectFromDto(IUserGroupUserLinkDto item)
    {
      return new UserGroupUserLink
      {
        UserGroupId = item.UserGroupId,
        UserId = item.UserId,
        IsLeader = item.IsLeader,
        IsPrimary = item.IsPrimary,
        EndDate = item.EndDate
      };
    }

    /// <summary>
    /// Copies the same five membership fields that CreateBusinessObjectFromDto reads, so those
    /// fields round-trip unchanged.
    /// </summary>
    public override IUserGroupUserLinkDto CreateDataTransferObject(IUserGroupUserLink item)
    {
      return new Ixledor.Dramevio.DataTransferObjects.UserGroupUserLinkDto
      {
        UserGroupId = item.UserGroupId,
        UserId = item.UserId,
        IsLeader = item.IsLeader,
        IsPrimary = item.IsPrimary,
        EndDate = item.EndDate
      };
    }
    #endregion
  }
}
