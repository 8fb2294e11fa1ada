/*
 * Maps user group rows between the select row, the UserGroup business object and UserGroupDto.
 * Each of the three methods returns null when given a null input.
 */
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
  public class UserGroupAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IUserGroup, IUserGroupSelectDto, IUserGroupDto>
  {
    #region Methods
    /// <summary>
    /// Besides the core fields, the select row adds the member count, the default telephone, URL
    /// and email with their communication ids, the address, and the document details.
    /// </summary>
    public override IUserGroup CreateBusinessObject(IUserGroupSelectDto item)
    {
      if (item == null)
        return null;
      // CreateBusinessObject: convert from SelectDto to BO

      return new UserGroup
      {
        Name = item.Name,
        RecordType = (Lib.Common.UserGroupRecordType)item.RecordType,
        Description = item.Description,
        Reference = item.Reference,
        UserCount = item.UserCount,
        DefaultTelephone = item.DefaultTelephone,
        DefaultTelephoneCommunicationId = item.DefaultTelephoneCommunicationId,
        DefaultUrl = item.DefaultUrl,
        DefaultUrlCommunicationId = item.DefaultUrlCommunicationId,
        DefaultEmail = item.DefaultEmail,
        DefaultEmailCommunicationId = item.DefaultEmailCommunicationId,
        Address = item.Address,
        PostCode = item.PostCode,
        DocumentCount = item.DocumentCount,
        DocumentName = item.DocumentName,
        DocumentFileName = item.DocumentFileName,
        DocumentFileId = item.DocumentFileId,
      };
    }

    public override IUserGroup CreateBusinessObjectFromDto(IUserGroupDto item)
    {
      if (item == null)
        return null;
      // Only Name, RecordType, Description and Reference pass through the DTO in either direction.
      // Counts, defaults, address and document details are left unset on a group built here.
      return new UserGroup
      {
        Name = item.Name,
        RecordType = (Lib.Common.UserGroupRecordType)item.RecordType,
        Description = item.Description,
        Reference = item.Reference
      };
    }

    public override IUserGroupDto CreateDataTransferObject(IUserGroup item)
    {
      if (item == null)
        return null;
      // RecordType goes out as a byte, which reverses the cast made by the two business object
      // builders.
      return new Ixledor.Dramevio.DataTransferObjects.UserGroupDto
      {
        Name = item.Name,
        RecordType = (byte)item.RecordType,
        Description = item.Description,
        Reference = item.Reference
      };
    }
    #endregion
  }
}
