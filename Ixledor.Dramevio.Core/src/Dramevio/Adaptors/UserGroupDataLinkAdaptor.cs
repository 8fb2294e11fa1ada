/*
 * Maps links between a user group and a record across the select row, the UserGroupDataLink
 * business object and its DTO. The record is identified by a table id together with a record id.
 * None of the three methods checks for a null input.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors
{
  public class UserGroupDataLinkAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IUserGroupDataLink, IUserGroupDataLinkSelectDto, IUserGroupDataLinkDto>
  {
    #region Methods
    /// <summary>
    /// The group name, type, status and audit names come from joins and are for display only.
    /// TableId is cast to DramevioTableId without a check.
    /// </summary>
    public override IUserGroupDataLink CreateBusinessObject(IUserGroupDataLinkSelectDto item)
    {
      return new UserGroupDataLink
      {
        UserGroupId = item.UserGroupId,
        TableId = (DramevioTableId)item.TableId,
        RecordId = item.RecordId,
        UserGroupRecordStatus = item.UserGroupRecordStatus,
        UserGroupName = item.UserGroupName,
        UserGroupRecordType = item.UserGroupRecordType,
        CreatedUserFirstName = item.CreatedUserFirstName,
        CreatedUserLastName = item.CreatedUserLastName,
        ModifiedUserFirstName = item.ModifiedUserFirstName,
        ModifiedUserLastName = item.ModifiedUserLastName,
      };
    }

    public override IUserGroupDataLink CreateBusinessObjectFromDto(IUserGroupDataLinkDto item)
    {
      // The DTO carries only UserGroupId, TableId and RecordId, so the joined display fields stay
      // unset on a link built from it.
      return new UserGroupDataLink
      {
        UserGroupId = item.UserGroupId,
        TableId = (DramevioTableId)item.TableId,
        RecordId = item.RecordId
      };
    }

    public override IUserGroupDataLinkDto CreateDataTransferObject(IUserGroupDataLink item)
    {
      // TableId goes back out as an int. For example, a TableId member with value 5 is written as
      // 5, the same number the builders cast from, so the three key fields round-trip unchanged.
      return new Ixledor.Dramevio.DataTransferObjects.UserGroupDataLinkDto
      {
        UserGroupId = item.UserGroupId,
        TableId = (int)item.TableId,
        RecordId = item.RecordId,
      };
    }
    #endregion
  }
}
