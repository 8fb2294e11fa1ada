/*
 * Converts user records between three shapes: the wide select row, the User business object and
 * the narrower UserDto. CreateBusinessObject copies almost every select column onto a new User,
 * including joined group names, counts, audit names and two image references.
 * CreateBusinessObjectFromDto and CreateDataTransferObject copy the same 22 fields in opposite
 * directions, so a User sent out as a DTO and read back keeps only those fields. Enum fields
 * travel as bytes in the DTO and are cast in each direction without range checks.
 */
using Ixledor.Common.Lib.Infrastructure.BinaryData;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.Adaptors
{
  /// <summary>
  /// Supplies the three conversions that the generic CommonWorkspaceAdaptor base is typed for:
  /// select DTO to business object, DTO to business object, and business object to DTO.
  /// </summary>
  public class UserAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<IUser, IUserSelectDto, IUserDto>
  {
    #region Fields
    private readonly Ixledor.Common.Lib.Infrastructure.BinaryData.IBinaryDataHelper _binaryDataHelper;
    #endregion

    #region Constructor
    public UserAdaptor(IBinaryDataHelper binaryDataHelper)
    {
      _binaryDataHelper = binaryDataHelper;
    }
    #endregion

    #region Methods
    /// <summary>
    /// The item must be non-null, because its members are read with no guard. RecordType,
    /// LoginStatus and RegistrationType are cast straight to their enums, so a stored number with
    /// no matching member becomes an unnamed enum value instead of an error. PrimaryAddress and
    /// PrimaryPostCode are filled from the same Address and PostCode columns, so both pairs start
    /// out equal.
    /// </summary>
    public override IUser CreateBusinessObject(IUserSelectDto item)
    {
      // CreateBusinessObject: convert from SelectDto to BO
      var businessObject = new User
      {
        PersonId = item.PersonId,
        StartDate = item.StartDate,
        EndDate = item.EndDate,
        UserName = item.UserName,
        CountryId = item.CountryId,
        CountryName = item.CountryName,
        RecordType = (UserRecordType)item.RecordType,
        LoginStatus = (UserLoginStatus)item.LoginStatus,
        LoginStatusDetails = item.LoginStatusDetails,
        LastLoggedOnDateTime = item.LastLoggedOnDateTime,
        IsLoggedOn = item.IsLoggedOn,
        GenderListItemId = item.GenderListItemId,
        Title = item.Title,
        FirstName = item.FirstName,
        MiddleName = item.MiddleName,
        LastName = item.LastName,
        KnownAs = item.KnownAs,
        JobTitle = item.JobTitle,
        RegistrationType = (RegistrationType)item.RegistrationType,
        AccessUserGroupId = item.AccessUserGroupId,
        AccessUserGroupName = item.AccessUserGroupName,
        UserGroupId = item.UserGroupId,
        UserGroupName = item.UserGroupName,
        TeamUserGroupId = item.TeamUserGroupId,
        TeamUserGroupName = item.TeamUserGroupName,
        DivisionUserGroupId = item.DivisionUserGroupId,
        DivisionUserGroupName = item.DivisionUserGroupName,
        DepartmentUserGroupId = item.DepartmentUserGroupId,
        DepartmentUserGroupName = item.DepartmentUserGroupName,
        BrandUserGroupId = item.BrandUserGroupId,
        BrandUserGroupName = item.BrandUserGroupName,
        Address = item.Address,
        PostCode = item.PostCode,
        HomeTelephone = item.HomeTelephone,
        WorkTelephone = item.WorkTelephone,
        WorkExtension = item.WorkExtension,
        EmailAddress = item.EmailAddress,
        PrimaryAddress = item.Address,
        PrimaryPostCode = item.PostCode,
        UserGroupCount = item.UserGroupCount,
        AccessGroupCount = item.AccessGroupCount,
        TeamCount = item.TeamCount,

        CreatedUserFirstName = item.CreatedUserFirstName,
        CreatedUserLastName = item.CreatedUserLastName,
        ModifiedUserFirstName = item.ModifiedUserFirstName,
        ModifiedUserLastName = item.ModifiedUserLastName,
        HasSysUser = item.HasSysUser,
        HasSysLogin = item.HasSysLogin,
        HasSysProcess = item.HasSysProcess,
        IsSysAdmin = item.IsSysAdmin,
        HasControlledLogin = item.HasControlledLogin,
        ShortComment = item.ShortComment,

        PrimaryAddressId = item.PrimaryAddressId,
        PrimaryLocation = item.PrimaryLocation,
        PrimaryGeoLocationId = item.PrimaryGeoLocationId,
      };

      // Pairs the user's main image reference with its permission group id. ImageTableId is cast
      // to a nullable DramevioTableId, so the image can carry no table id.
      businessObject.RecordImagePermissionGroup = new RecordImagePermissionGroup
      {
        RecordImage = new RecordImage
        {
          ImageDateTime = item.ImageDateTime,
          ImageDocumentFileId = item.ImageDocumentFileId,
          ImageDocumentId = item.ImageDocumentId,
          ImageRecordId = item.ImageRecordId,
          ImageTableId = (DramevioTableId?)item.ImageTableId,
        },
        ImagePermissionGroupId = item.ImagePermissionGroupId,
      };
      // The cover image is built the same way from the Cover-prefixed columns, as a second and
      // separate RecordImage instance.
      businessObject.CoverRecordImagePermissionGroup = new RecordImagePermissionGroup
      {
        RecordImage = new RecordImage
        {
          ImageDateTime = item.CoverImageDateTime,
          ImageDocumentFileId = item.CoverImageDocumentFileId,
          ImageDocumentId = item.CoverImageDocumentId,
          ImageRecordId = item.CoverImageRecordId,
          ImageTableId = (DramevioTableId?)item.CoverImageTableId,
        },
        // ImagePermissionGroupId is not set here
      };
      // These columns are copied unchanged after the initializer. The birth date stays as three
      // separate day, month and year parts and is not combined into one date.
      businessObject.LinkedDocumentId = item.LinkedDocumentId;
      businessObject.LogoCreatedDateTime = item.LogoCreatedDateTime;
      businessObject.BirthDay = item.BirthDay;
      businessObject.BirthMonth = item.BirthMonth;
      businessObject.BirthYear = item.BirthYear;
      businessObject.OverridePassword = item.OverridePassword;
      businessObject.IsOverrideEnabled = item.IsOverrideEnabled;
      businessObject.DefaultExtension = item.DefaultExtension;
      businessObject.AnthemDocumentFileId = item.AnthemDocumentFileId;
      businessObject.AnthemDocumentId = item.AnthemDocumentId;
      businessObject.AnthemDocumentRecordId = item.AnthemDocumentRecordId;

      if (businessObject != null)
      {
        // The single UserAccessGroups column is turned into a list of integer ids by
        // XmlDataHelper.GetValueList, and that list becomes UserAccessGroupIds.
        businessObject.UserAccessGroupIds = Ixledor.Common.DataProxies.XmlDataHelper.GetValueList<int>(item.UserAccessGroups);
      }

      return businessObject;
    }

    /// <summary>
    /// Only identity, dates, login state, override settings, the brand, division and department
    /// group ids, the job title and the contact details come from the DTO. Names, counts, images
    /// and the access, team and plain user group ids are left unset on the new User.
    /// </summary>
    public override IUser CreateBusinessObjectFromDto(IUserDto item)
    {
      return new Ixledor.Dramevio.BusinessObjects.User
      {
        PersonId = item.PersonId,
        StartDate = item.StartDate,
        EndDate = item.EndDate,
        UserName = item.UserName,
        CountryId = item.CountryId,
        RecordType = (Lib.Common.UserRecordType)item.RecordType,
        LoginStatus = (Lib.Common.UserLoginStatus)item.LoginStatus,
        LoginStatusDetails = item.LoginStatusDetails,
        LastLoggedOnDateTime = item.LastLoggedOnDateTime,
        HasControlledLogin = item.HasControlledLogin,
        OverridePassword = item.OverridePassword,
        IsOverrideEnabled = item.IsOverrideEnabled,
        BrandUserGroupId = item.BrandUserGroupId,
        DivisionUserGroupId = item.DivisionUserGroupId,
        DepartmentUserGroupId = item.DepartmentUserGroupId,
        JobTitle = item.JobTitle,
        Address = item.Address,
        PostCode = item.PostCode,
        HomeTelephone = item.HomeTelephone,
        WorkTelephone = item.WorkTelephone,
        WorkExtension = item.WorkExtension,
        EmailAddress = item.EmailAddress,
      };
    }

    /// <summary>
    /// Mirrors CreateBusinessObjectFromDto over the same 22 fields. Enums go back to bytes, so a
    /// LoginStatus of (UserLoginStatus)1 is written as 1. Those fields round-trip unchanged as long
    /// as each enum value fits in a byte.
    /// </summary>
    public override IUserDto CreateDataTransferObject(IUser item)
    {
      return new Ixledor.Dramevio.DataTransferObjects.UserDto
      {
        PersonId = item.PersonId,
        StartDate = item.StartDate,
        EndDate = item.EndDate,
        UserName = item.UserName,
        CountryId = item.CountryId,
        RecordType = (byte)item.RecordType,
        LoginStatus = (byte)item.LoginStatus,
        LoginStatusDetails = item.LoginStatusDetails,
        LastLoggedOnDateTime = item.LastLoggedOnDateTime,        
        HasControlledLogin = item.HasControlledLogin,
        OverridePassword = item.OverridePassword,
        IsOverrideEnabled = item.IsOverrideEnabled,
        BrandUserGroupId = item.BrandUserGroupId,
        DivisionUserGroupId = item.DivisionUserGroupId,
        DepartmentUserGroupId = item.DepartmentUserGroupId,
        JobTitle = item.JobTitle,
        Address = item.Address,
        PostCode = item.PostCode,
        HomeTelephone = item.HomeTelephone,
        WorkTelephone = item.WorkTelephone,
        WorkExtension = item.WorkExtension,
        EmailAddress = item.EmailAddress
      };
    }
    #endregion
  }
}
