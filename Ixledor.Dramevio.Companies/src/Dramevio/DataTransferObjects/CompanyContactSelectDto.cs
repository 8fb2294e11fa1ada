/*
 * Extends CompanyContactDto, and through it PersonDto, with a wide set of extra fields. These
 * cover company and image details, counts, flags, names of related people and companies, marketing
 * data and a TotalRows value. Every member is an auto-property with no logic, and the empty
 * constructor leaves all of them at their type defaults.
 */
#region Using statements

using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class CompanyContactSelectDto : CompanyContactDto, ICompanyContactSelectDto
	{
		#region ICompanyContactSelectDto Members

		/// <summary>
		/// CompanyRecordStatus is a plain int, while TermsStatus further down is nullable. An unset
		/// CompanyRecordStatus therefore reads 0, but an unset TermsStatus reads null.
		/// </summary>
		public int CompanyRecordStatus {get; set;}

		public DateTime? NextCallDate {get; set;}

		public int LiveJobCount {get; set;}

		public int LivePlacementCount {get; set;}

		public string CommunicationData {get; set;}

		public string RecruitsForData {get; set;}

		public string AddressData {get; set;}

		public string TermsStatusName {get; set;}

		/// <summary>
		/// The Image fields and the CompanyImage fields are two parallel groups of six values each.
		/// Each id in them is nullable, so a group with nothing assigned reads null throughout.
		/// </summary>
		public DateTime? ImageDateTime {get; set;}

		public int? ImageDocumentFileId {get; set;}

		public int? ImageDocumentId {get; set;}

		public int? ImageRecordId {get; set;}

		public int? ImageTableId {get; set;}

		public int? ImagePermissionGroupId {get; set;}

		public DateTime? CompanyImageDateTime {get; set;}

		public int? CompanyImageDocumentFileId {get; set;}

		public int? CompanyImageDocumentId {get; set;}

		public int? CompanyImageRecordId {get; set;}

		public int? CompanyImageTableId {get; set;}

		public int? CompanyImagePermissionGroupId {get; set;}

		public int RelatedContactCount {get; set;}

		public int? CompanyStatusColour {get; set;}

		public string CompanyDefaultTelephone {get; set;}

		public string CompanyDefaultExtension {get; set;}

		public string DefaultMobile {get; set;}

		public bool IsDepartmentOwner {get; set;}

		public bool HasEmployees {get; set;}

		public int? TermsStatus {get; set;}

		public DateTime? LastEmailDateTime {get; set;}

		public string PrimaryNationality {get; set;}

		public string SecondaryNationality {get; set;}

		/// <summary>
		/// Address and AddressData are separate strings, as are CompanyDefaultTelephone and
		/// DefaultMobile. The class does not derive one from another.
		/// </summary>
		public string Address {get; set;}

		public string PostCode {get; set;}

		public string Location {get; set;}

		/// <summary>
		/// CompanyIsCustomer through CompanyIsCompetitor hold the same five role flags that
		/// CompanyDto has, as separate copies. Setting one here does not change any CompanyDto.
		/// </summary>
		public string CompanyName {get; set;}

		public bool CompanyIsCustomer {get; set;}

		public bool CompanyIsAgency {get; set;}

		public bool CompanyIsUmbrella {get; set;}

		public bool CompanyIsSupplier {get; set;}

		public bool CompanyIsCompetitor {get; set;}

		public string WorkingForTitle {get; set;}

		public string WorkingForFirstName {get; set;}

		public string WorkingForMiddleName {get; set;}

		public string WorkingForLastName {get; set;}

		public string CompanyDepartmentName {get; set;}

		/// <summary>
		/// The previous and moved-to company ids are nullable and come with name strings. The class
		/// does not require a name when an id is set.
		/// </summary>
		public int? PreviousCompanyId {get; set;}

		public string PreviousCompanyName {get; set;}

		public int? MovedToCompanyId {get; set;}

		public string MovedToCompanyName {get; set;}

		/// <summary>
		/// The counts are plain ints and read 0 when not filled, so a real count of 0 cannot be
		/// told apart from an unset one.
		/// </summary>
		public int JobCount {get; set;}

		public int ActiveJobCount {get; set;}

		public int PrePlacementCount {get; set;}

		public int PlacementCount {get; set;}

		public int ActivePlacementCount {get; set;}

		public int PermanentPlacementCount {get; set;}

		public int ContractPlacementCount {get; set;}

		public int TemporaryPlacementCount {get; set;}

		public int InterviewCount {get; set;}

		public int JobOfferCount {get; set;}

		public int AppliedCount {get; set;}

		public int ShortlistCount {get; set;}

		public int CvSubmissionCount {get; set;}

		public int MarketedCvSubmissionCount {get; set;}

		public int AssigneeCount {get; set;}

		/// <summary>
		/// The Has flags are plain bools that default to false. They are stored separately from the
		/// counts, so for example HasPlacements is not computed from PlacementCount.
		/// </summary>
		public bool HasComments {get; set;}

		public bool HasAttachments {get; set;}

		public bool HasRecordGroups {get; set;}

		public bool HasKeywords {get; set;}

		public bool HasRecordOwners {get; set;}

		public bool HasUserFields {get; set;}

		public bool HasApplied {get; set;}

		public bool HasShortlist {get; set;}

		public bool HasSubmissions {get; set;}

		public bool HasInterviews {get; set;}

		public bool HasJobOffers {get; set;}

		public bool HasPlacements {get; set;}

		public string MarketingPreferenceData {get; set;}

		/// <summary>
		/// TotalRows is a plain int on each object, and nothing in this class ties it to the other
		/// counts.
		/// </summary>
		public int TotalRows {get; set;}

		public int? InheritedAccessUserGroupId {get; set;}

		#endregion ICompanyContactSelectDto Members

		#region Constructors
		
		public CompanyContactSelectDto()
		{
		}

		#endregion Constructors
	}
}
