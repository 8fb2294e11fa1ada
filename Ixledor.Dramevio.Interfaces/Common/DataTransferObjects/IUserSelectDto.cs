using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserSelectDto : ICommonDataTransferObject, IUserDto
    {
        /// <summary>
        /// Property describing the CountryName of the User
        /// </summary>
        string CountryName { get; set; }
        /// <summary>
        /// Property describing the IsLoggedOn of the User
        /// </summary>
        bool? IsLoggedOn { get; set; }
        /// <summary>
        /// Property describing the unique Id for the Gender item in the list of which the user is part of
        /// </summary>
        int? GenderListItemId { get; set; }
        /// <summary>
        /// Property describing the Title for the User
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// Property describing the FirstName for the User
        /// </summary>
        string FirstName { get; set; }
        /// <summary>
        /// Property describing the MiddleName for the User
        /// </summary>
        string MiddleName { get; set; }
        /// <summary>
        /// Property describing the LastName for the User
        /// </summary>
        string LastName { get; set; }
        /// <summary>
        /// Property describing the KnownAs for the User
        /// </summary>
        string KnownAs { get; set; }
        /// <summary>
        /// Property describing the RegistrationType for the Contact/CandidateContact
        /// </summary>
        byte RegistrationType { get; set; }
        /// <summary>
        /// Property describing the Access user group the user is a member of
        /// </summary>
        int? AccessUserGroupId { get; set; }
        /// <summary>
        /// Property describing the name of the Access user group
        /// </summary>
        string AccessUserGroupName { get; set; }
        /// <summary>
        /// Property describing the active User group the user is a member of
        /// </summary>
        int? UserGroupId { get; set; }
        /// <summary>
        /// Property describing the name of the active user group
        /// </summary>
        string UserGroupName { get; set; }
        /// <summary>
        /// Property describing the active team user group the user is a member of
        /// </summary>
        int? TeamUserGroupId { get; set; }
        /// <summary>
        /// Property describing the name of the active team user group
        /// </summary>
        string TeamUserGroupName { get; set; }
        /// <summary>
        /// Property describing the name of the active division user group
        /// </summary>
        string DivisionUserGroupName { get; set; }
        /// <summary>
        /// Property describing the name of the active department user group
        /// </summary>
        string DepartmentUserGroupName { get; set; }
        /// <summary>
        /// Property describing the name of the active brand user group
        /// </summary>
        string BrandUserGroupName { get; set; }
        /// <summary>
        /// Property describing the number of groups the user is a member of
        /// </summary>
        int? UserGroupCount { get; set; }
        /// <summary>
        /// Property describing the number of access groups the user is a member of
        /// </summary>
        int? AccessGroupCount { get; set; }
        /// <summary>
        /// Property describing the number of team groups the user is a member of
        /// </summary>
        int? TeamCount { get; set; }
        /// <summary>
        /// Property describing if the user is a SysUser
        /// </summary>
        bool HasSysUser { get; set; }
        /// <summary>
        /// Property describing if the user is a SysLogin
        /// </summary>
        bool HasSysLogin { get; set; }
        /// <summary>
        /// Property describing if the user is a SysProcess
        /// </summary>
        bool HasSysProcess { get; set; }
        /// <summary>
        /// Property describing if the user is a SysAdmin
        /// </summary>
        bool IsSysAdmin { get; set; }
        string ShortComment { get; set; }
        /// <summary>
        /// Property describing the unique id for the primary address Id
        /// </summary>
        int? PrimaryAddressId { get; set; }
        /// <summary>
        /// Property describing the primary location (town) for the User
        /// </summary>
        string PrimaryLocation { get; set; }
        /// <summary>
        /// Property describing the unique id for the primary geo location (town) for the User
        /// </summary>
        int? PrimaryGeoLocationId { get; set; }
        /// <summary>
        /// Property describing the DateTime of the latest Image or Document assigned to a User Descriptor As IDescriptive, where the document is of Document Type ‘Image’, ordered by newest first and/or the last date an image was applied on the CLC via an override.
        /// </summary>
        DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// Property describing the document file id of the latest User image
        /// </summary>
        int? ImageDocumentFileId { get; set; }
        /// <summary>
        /// Property describing the document id of the latest User image
        /// </summary>
        int? ImageDocumentId { get; set; }
        /// <summary>
        /// Property describing the record id of the latest User image
        /// </summary>
        int? ImageRecordId { get; set; }
        /// <summary>
        /// Property describing the table id of the latest User image
        /// </summary>
        int? ImageTableId { get; set; }
        /// <summary>
        /// Property describing the permissiongroupid of the last user image, where one exists.
        /// </summary>
        int? ImagePermissionGroupId { get; set; }
        /// <summary>
        /// Property describing the times the User Cover image was created
        /// </summary>
        DateTime? CoverImageDateTime { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Cover image Document file id
        /// </summary>
        int? CoverImageDocumentFileId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Cover image Documentid
        /// </summary>
        int? CoverImageDocumentId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Cover image RecordId
        /// </summary>
        int? CoverImageRecordId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Cover image TableId
        /// </summary>
        int? CoverImageTableId { get; set; }
        /// <summary>
        /// Property describing the unique id for the linked Document Id
        /// </summary>
        int? LinkedDocumentId { get; set; }
        /// <summary>
        /// Property describing the times the last logo image was created
        /// </summary>
        DateTime? LogoCreatedDateTime { get; set; }
        /// <summary>
        /// Property describing the Birthday day for the User
        /// </summary>
        byte? BirthDay { get; set; }
        /// <summary>
        /// Property describing the Birthday month for the User
        /// </summary>
        byte? BirthMonth { get; set; }
        /// <summary>
        /// Property describing the Birthday year for the User
        /// </summary>
        short? BirthYear { get; set; }
        /// <summary>
        /// Property describing the default file extension for the Users Image
        /// </summary>
        string DefaultExtension { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Anthem document file id
        /// </summary>
        int? AnthemDocumentFileId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Anthem document Id
        /// </summary>
        int? AnthemDocumentId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Anthem document record id
        /// </summary>
        int? AnthemDocumentRecordId { get; set; }
        /// <summary>
        /// Property describing the comma/space seperated list of groups that the user is part of
        /// </summary>
        string UserAccessGroups { get; set; }
}
}
