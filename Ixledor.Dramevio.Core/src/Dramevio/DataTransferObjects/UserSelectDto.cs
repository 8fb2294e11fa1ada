using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects {

    /// <summary>
    /// Implementation of IUserSelectDto
    /// </summary>
    public class UserSelectDto : UserDto, IUserSelectDto {
        /// <summary>
        /// Property describing the PermanentSalary of the User
        /// </summary>
        public Decimal? PermanentSalary { get; set; }
        /// <summary>
        /// Property describing the ContractRate of the User
        /// </summary>
        public Decimal? ContractRate { get; set; }
        /// <summary>
        /// Property describing the CountryName of the User
        /// </summary>
        public String CountryName { get; set; }
        /// <summary>
        /// Property describing the IsLoggedOn of the User
        /// </summary>
        public Boolean? IsLoggedOn { get; set; }
        /// <summary>
        /// Property describing the unique Id for the Gender item in the list of which the user is part of
        /// </summary>
        public Int32? GenderListItemId { get; set; }
        /// <summary>
        /// Property describing the Title for the User
        /// </summary>
        public String Title { get; set; }
        /// <summary>
        /// Property describing the FirstName for the User
        /// </summary>
        public String FirstName { get; set; }
        /// <summary>
        /// Property describing the MiddleName for the User
        /// </summary>
        public String MiddleName { get; set; }
        /// <summary>
        /// Property describing the LastName for the User
        /// </summary>
        public String LastName { get; set; }
        /// <summary>
        /// Property describing the KnownAs for the User
        /// </summary>
        public String KnownAs { get; set; }
        /// <summary>
        /// Property describing the RegistrationType for the Contact/CandidateContact
        /// </summary>
        public Byte RegistrationType { get; set; }
        /// <summary>
        /// Property describing the Access user group the user is a member of
        /// </summary>
        public Int32? AccessUserGroupId { get; set; }
        /// <summary>
        /// Property describing the name of the Access user group
        /// </summary>
        public String AccessUserGroupName { get; set; }
        /// <summary>
        /// Property describing the active User group the user is a member of
        /// </summary>
        public Int32? UserGroupId { get; set; }
        /// <summary>
        /// Property describing the name of the active user group
        /// </summary>
        public String UserGroupName { get; set; }
        /// <summary>
        /// Property describing the active team user group the user is a member of
        /// </summary>
        public Int32? TeamUserGroupId { get; set; }
        /// <summary>
        /// Property describing the name of the active team user group
        /// </summary>
        public String TeamUserGroupName { get; set; }
        /// <summary>
        /// Property describing the name of the active division user group
        /// </summary>
        public String DivisionUserGroupName { get; set; }
        /// <summary>
        /// Property describing the name of the active department user group
        /// </summary>
        public String DepartmentUserGroupName { get; set; }
        /// <summary>
        /// Property describing the name of the active brand user group
        /// </summary>
        public String BrandUserGroupName { get; set; }
        /// <summary>
        /// Property describing the number of groups the user is a member of
        /// </summary>
        public Int32? UserGroupCount { get; set; }
        /// <summary>
        /// Property describing the number of access groups the user is a member of
        /// </summary>
        public Int32? AccessGroupCount { get; set; }
        /// <summary>
        /// Property describing the number of team groups the user is a member of
        /// </summary>
        public Int32? TeamCount { get; set; }
        /// <summary>
        /// Property describing if the user is a SysUser
        /// </summary>
        public Boolean HasSysUser { get; set; }
        /// <summary>
        /// Property describing if the user is a SysLogin
        /// </summary>
        public Boolean HasSysLogin { get; set; }
        /// <summary>
        /// Property describing if the user is a SysProcess
        /// </summary>
        public Boolean HasSysProcess { get; set; }
        /// <summary>
        /// Property describing if the user is a SysAdmin
        /// </summary>
        public Boolean IsSysAdmin { get; set; }
        /// <summary>
        /// Property describing the unique id for the primary address Id
        /// </summary>
        public Int32? PrimaryAddressId { get; set; }
        /// <summary>
        /// Property describing the primary location (town) for the User
        /// </summary>
        public String PrimaryLocation { get; set; }
        /// <summary>
        /// Property describing the unique id for the primary geo location (town) for the User
        /// </summary>
        public Int32? PrimaryGeoLocationId { get; set; }
        /// <summary>
        /// Property describing the times the User Cover image was created
        /// </summary>
        public DateTime? CoverImageDateTime { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Cover image Document file id
        /// </summary>
        public Int32? CoverImageDocumentFileId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Cover image Documentid
        /// </summary>
        public Int32? CoverImageDocumentId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Cover image RecordId
        /// </summary>
        public Int32? CoverImageRecordId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Cover image TableId
        /// </summary>
        public Int32? CoverImageTableId { get; set; }
        /// <summary>
        /// Property describing the unique id for the linked Document Id
        /// </summary>
        public Int32? LinkedDocumentId { get; set; }
        /// <summary>
        /// Property describing the times the last logo image was created
        /// </summary>
        public DateTime? LogoCreatedDateTime { get; set; }
        /// <summary>
        /// Property describing the Birthday day for the User
        /// </summary>
        public Byte? BirthDay { get; set; }
        /// <summary>
        /// Property describing the Birthday month for the User
        /// </summary>
        public Byte? BirthMonth { get; set; }
        /// <summary>
        /// Property describing the Birthday year for the User
        /// </summary>
        public Int16? BirthYear { get; set; }
        /// <summary>
        /// Property describing the default file extension for the Users Image
        /// </summary>
        public String DefaultExtension { get; set; }
        /// <summary>
        /// Property describing the communication data for a user, this contains information such as email address and telephone numbers separated by an environment-specific delimiter with each element named according to its type separated by an environment-specific delimiter
        /// </summary>
        public String CommunicationData { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Anthem document Id
        /// </summary>
        public Int32? AnthemDocumentId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Anthem document record id
        /// </summary>
        public Int32? AnthemDocumentRecordId { get; set; }
        /// <summary>
        /// Property describing the unique id for the User Anthem document file id
        /// </summary>
        public Int32? AnthemDocumentFileId { get; set; }
        /// <summary>
        /// Property describing the comma/space seperated list of groups that the user is part of
        /// </summary>
        public String UserAccessGroups { get; set; }
        /// <summary>
        /// Property describing the DateTime of the latest Image or Document assigned to a User Descriptor As IDescriptive, where the document is of Document Type ‘Image’, ordered by newest first and/or the last date an image was applied on the CLC via an override.
        /// </summary>
        public DateTime? ImageDateTime { get; set; }
        /// <summary>
        /// Property describing the document file id of the latest User image
        /// </summary>
        public Int32? ImageDocumentFileId { get; set; }
        /// <summary>
        /// Property describing the document id of the latest User image
        /// </summary>
        public Int32? ImageDocumentId { get; set; }
        /// <summary>
        /// Property describing the record id of the latest User image
        /// </summary>
        public Int32? ImageRecordId { get; set; }
        /// <summary>
        /// Property describing the table id of the latest User image
        /// </summary>
        public Int32? ImageTableId { get; set; }
        /// <summary>
        /// Property describing the permissiongroupid of the last user image, where one exists.
        /// </summary>
        public Int32? ImagePermissionGroupId { get; set; }
    }
}
