using System;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// Each member gives an explicit Name, so renaming a C# property keeps the serialised element
	/// name unchanged.
	/// </summary>
	[DataContract]
	public class User: Person, IUser
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="User"/> class.
		/// </summary>
		public User()
		{
			// A new user starts today, so ActivateStatus reads Present and IsRecordActive is not
			// held back by a future start date.
			StartDate = DateTime.Today;
		}

		#region IUser Members

		[DataMember(Name = "PersonId")]
		public int PersonId { get; set; }

		[DataMember(Name = "StartDate")]
		public DateTime StartDate { get; set; }

		[DataMember(Name = "EndDate")]
		public DateTime? EndDate { get; set; }

		[DataMember(Name = "UserName")]
		public string UserName { get; set; }

		[DataMember(Name = "CountryId")]
		public int? CountryId { get; set; }

		[DataMember(Name = "CountryName")]
		public string CountryName { get; set; }

		[DataMember(Name = "RecordType")]
		public UserRecordType RecordType { get; set; }

		[DataMember(Name = "LoginStatus")]
		public UserLoginStatus LoginStatus { get; set; }

		[DataMember(Name = "LoginStatusDetails")]
		public string LoginStatusDetails { get; set; }

		[DataMember(Name = "LastLoggedOnDateTime")]
		public DateTime? LastLoggedOnDateTime { get; set; }

		[DataMember(Name = "IsLoggedOn")]
		public bool? IsLoggedOn { get; set; }

		[DataMember(Name = "UserGroupId")]
		public int? UserGroupId { get; set; }

		[DataMember(Name = "UserGroupName")]
		public string UserGroupName { get; set; }

		[DataMember(Name = "TeamUserGroupId")]
		public int? TeamUserGroupId { get; set; }

		[DataMember(Name = "TeamUserGroupName")]
		public string TeamUserGroupName { get; set; }

		[DataMember(Name = "DivisionUserGroupId")]
		public int? DivisionUserGroupId { get; set; }

		[DataMember(Name = "DivisionUserGroupName")]
		public string DivisionUserGroupName { get; set; }

		[DataMember(Name = "DepartmentUserGroupId")]
		public int? DepartmentUserGroupId { get; set; }

		[DataMember(Name = "DepartmentUserGroupName")]
		public string DepartmentUserGroupName { get; set; }

		[DataMember(Name = "BrandUserGroupId")]
		public int? BrandUserGroupId { get; set; }

		[DataMember(Name = "BrandUserGroupName")]
		public string BrandUserGroupName { get; set; }

		[DataMember(Name = "UserGroupCount")]
		public int? UserGroupCount { get; set; }

		[DataMember(Name = "AccessGroupCount")]
		public int? AccessGroupCount { get; set; }

		[DataMember(Name = "TeamCount")]
		public int? TeamCount { get; set; }

		[DataMember(Name = "HasSysUser")]
		public bool HasSysUser { get; set; }

		[DataMember(Name = "HasSysLogin")]
		public bool HasSysLogin { get; set; }

		[DataMember(Name = "HasSysProcess")]
		public bool HasSysProcess { get; set; }

		[DataMember(Name = "IsSysAdmin")]
		public bool IsSysAdmin { get; set; }

		[DataMember(Name = "HasControlledLogin")]
		public bool HasControlledLogin { get; set; }

		[DataMember(Name = "HasControlledLogins")]
		public bool HasControlledLogins { get; set; }

		/// <summary>
		/// The adaptor maps this group to its DTO with the "Cover" prefix, keeping its fields apart
		/// from other record image groups on the same DTO.
		/// </summary>
		[DataMember(Name = "CoverRecordImagePermissionGroup")]
		[DataAdaptor(DtoType = typeof(RecordImageDtoConvertible), Prefix = "Cover")]
		public RecordImagePermissionGroup CoverRecordImagePermissionGroup { get; set; }

		[DataMember(Name = "LinkedDocumentId")]
		public int? LinkedDocumentId { get; set; }

		[DataMember(Name = "LogoCreatedDateTime")]
		public DateTime? LogoCreatedDateTime { get; set; }

		[DataMember(Name = "OverridePassword")]
		public string OverridePassword { get; set; }

		[DataMember(Name = "IsOverrideEnabled")]
		public bool IsOverrideEnabled { get; set; }

		[DataMember(Name = "Address")]
		public string Address { get; set; }

		[DataMember(Name = "PostCode")]
		public string PostCode { get; set; }

		[DataMember(Name = "WorkTelephone")]
		public string WorkTelephone { get; set; }

		[DataMember(Name = "WorkExtension")]
		public string WorkExtension { get; set; }

		[DataMember(Name = "HomeTelephone")]
		public string HomeTelephone { get; set; }

		[DataMember(Name = "EmailAddress")]
		public string EmailAddress { get; set; }

		[DataMember(Name = "AnthemDocumentId")]
		public int? AnthemDocumentId { get; set; }

		[DataMember(Name = "AnthemDocumentRecordId")]
		public int? AnthemDocumentRecordId { get; set; }

		[DataMember(Name = "AnthemDocumentFileId")]
		public int? AnthemDocumentFileId { get; set; }

		/// <summary>
		/// Derived from Address and PostCode on every read. It has no DataMember, so it is rebuilt
		/// on the receiving side rather than sent.
		/// </summary>
		public string FullAddressLine
		{
			get { return AddressBlockHelper.ToCommaSeparatedLine(Address, PostCode); }
		}

		[DataMember(Name = "DefaultExtension")]
		public string DefaultExtension { get; set; }

		/// <summary>
		/// IsLeader and UserAccessGroupIds below have no DataMember, so they are lost when the
		/// object is serialised.
		/// </summary>
		public bool IsLeader { get; set; }

		/// <summary>
		/// Gets or sets the user access group ids.
		/// </summary>
		/// <value>The user access group ids.</value>
		public System.Collections.Generic.List<int> UserAccessGroupIds { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance is in user group.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is in user group; otherwise, <c>false</c>.
		/// </value>
		public bool IsInUserGroup
		{
			// A lifted comparison on a null count gives false, so an unloaded count reads as not
			// in a group.
			get { return UserGroupCount > 0; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is in team.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is in team; otherwise, <c>false</c>.
		/// </value>
		public bool IsInTeam
		{
			// A null TeamCount gives false, the same as zero.
			get { return TeamCount > 0; }
		}


		/// <summary>
		/// Gets a value indicating whether this instance is in access group.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is in access group; otherwise, <c>false</c>.
		/// </value>
		public bool IsInAccessGroup
		{
			get { return AccessUserGroupId > 0; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is in department.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is in department; otherwise, <c>false</c>.
		/// </value>
		public bool IsInDepartment
		{
			// A null or zero id means no department. The division and brand checks below follow
			// the same rule.
			get { return DepartmentUserGroupId > 0; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is in division.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is in division; otherwise, <c>false</c>.
		/// </value>
		public bool IsInDivision
		{
			get { return DivisionUserGroupId > 0; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is in brand.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is in brand; otherwise, <c>false</c>.
		/// </value>
		public bool IsInBrand
		{
			get { return BrandUserGroupId > 0; }
		}

		public PastPresentFuture ActivateStatus
		{
			get
			{
				// The end date is checked first, so a record that has both ended and not yet
				// started reports Past. An end date of today still counts as Present.
				if (EndDate != null && EndDate < DateTime.Today) return PastPresentFuture.Past;
				// Example: StartDate is tomorrow and EndDate is null, so the result is Future.
				return StartDate > DateTime.Today ? PastPresentFuture.Future : PastPresentFuture.Present;
			}
		}

		/// <summary>
		/// This is IsRecordActive plus the rule that only ordinary users count, so system accounts
		/// are never active here.
		/// </summary>
		public bool IsActive
		{
			get
			{
				return RecordStatus == Common.Lib.Enums.RecordStatus.Active
						 && StartDate <= DateTime.Today
						 && (EndDate == null || EndDate >= DateTime.Today)
						 && RecordType == UserRecordType.User;
			}
		}

		/// <summary>
		/// Same date and status rules as IsActive but with no RecordType check, so system accounts
		/// can pass.
		/// </summary>
		public bool IsRecordActive
		{
			get
			{
				return RecordStatus == Common.Lib.Enums.RecordStatus.Active
						 && StartDate <= DateTime.Today
						 && (EndDate == null || EndDate >= DateTime.Today);
			}
		}

		/// <summary>
		/// Every RecordType except User counts as a system account.
		/// </summary>
		public bool IsSystemUser
		{
			get { return RecordType != UserRecordType.User; }
		}

		/// <summary>
		/// True for an end date before today or for any non-active status. A future start date
		/// alone does not make this true.
		/// </summary>
		public bool IsArchivedOrEnded
		{
			get
			{
				return (EndDate != null && EndDate < DateTime.Today) 
					|| (RecordStatus != Common.Lib.Enums.RecordStatus.Active);
			}
		}

		#endregion
	}
}
