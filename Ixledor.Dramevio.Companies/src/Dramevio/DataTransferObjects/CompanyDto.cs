/*
 * Holds one company record as settable properties. These cover its identity and parent link, role
 * flags, notes, registration and tax details, default contact values, primary address fields,
 * access group, and type, category and status ids with their names and colours. They also cover
 * sizing and sector codes, a short comment, an archive date and per-channel marketing options. No
 * member has logic, so every value is whatever a caller last assigned or its type default.
 */
#region Using statements

using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

#endregion Using statements


namespace Ixledor.Dramevio.DataTransferObjects
{
	public class CompanyDto : CommonDataTransferObject, ICompanyDto
	{
		#region ICompanyDto Members

		public string Name {get; set;}

		public int? ParentCompanyId {get; set;}

		/// <summary>
		/// The five Is role flags are independent bools. A company can be marked as several kinds
		/// at once, or as none.
		/// </summary>
		public bool IsCustomer {get; set;}

		public bool IsAgency {get; set;}

		public bool IsUmbrella {get; set;}

		public bool IsSupplier {get; set;}

		public bool IsCompetitor {get; set;}

		public string GeneralNotes {get; set;}

		public string CultureNotes {get; set;}

		public bool NoCompanyMarketing {get; set;}

		public string RegistrationNumber {get; set;}

		public string VatRegistrationNumber {get; set;}

		public bool IsVatRegistered {get; set;}

		public bool IsExclusive {get; set;}

		public byte? CreditCheckCompliantLevel {get; set;}

		public byte PoNumberOption {get; set;}

		public bool IsCis {get; set;}

		public string UniqueTaxReference {get; set;}

		public string DefaultTelephone {get; set;}

		public string DefaultTelephoneExtension {get; set;}

		public string DefaultEmail {get; set;}

		public string DefaultUrl {get; set;}

		/// <summary>
		/// AddressCount is a plain int and PrimaryAddressId is nullable. A company with no
		/// addresses filled in therefore reads a count of 0 and a null primary id.
		/// </summary>
		public int AddressCount {get; set;}

		public int? PrimaryAddressId {get; set;}

		public string PrimaryAddress {get; set;}

		public string PrimaryPostCode {get; set;}

		public int? PrimaryGeoLocationId {get; set;}

		public string PrimaryLocation {get; set;}

		public string PrimaryAddressName {get; set;}

		public string AddressLocation {get; set;}

		public byte? PrimaryAddressType {get; set;}

		public bool IsFavourite {get; set;}

		public int? AccessUserGroupId {get; set;}

		public string AccessUserGroupName {get; set;}

		public int? TypeListItemId {get; set;}

		/// <summary>
		/// TypeListItemId and TypeId are both kept, and so are StatusListItemId and StatusId. The
		/// class does not keep either pair in step.
		/// </summary>
		public int? TypeId {get; set;}

		public string TypeName {get; set;}

		public int? StatusColour {get; set;}

		public int? CategoryListItemId {get; set;}

		public string CategoryName {get; set;}

		public int? CategoryColour {get; set;}

		/// <summary>
		/// Profile and ProfileHtml are separate strings, and neither is generated from the other
		/// here.
		/// </summary>
		public string Profile {get; set;}

		public string ProfileHtml {get; set;}

		public int? StatusListItemId {get; set;}

		public int? StatusId {get; set;}

		public string StatusName {get; set;}

		public int? ReferenceMonths {get; set;}

		public int? ReferenceNumber {get; set;}

		public string KnownAs {get; set;}

		public int? CompanySizeListItemId {get; set;}

		/// <summary>
		/// BusinessType, BusinessSector, PoNumberOption, ShortCommentType and the four marketing
		/// option bytes are codes whose meanings are not defined in this class. Each reads 0 until
		/// set.
		/// </summary>
		public byte BusinessType {get; set;}

		public byte BusinessSector {get; set;}

		public int? IndustryListItemId {get; set;}

		public int? BusinessTypeListItemId {get; set;}

		public int? MaximumNumberOfCvsToSend {get; set;}

		public int? CurrencyId {get; set;}

		public byte DefaultJobWorkType {get; set;}

		public string ShortComment {get; set;}

		public byte ShortCommentType {get; set;}

		/// <summary>
		/// ArchivedDate is nullable, so null means no archive date is recorded.
		/// </summary>
		public DateTime? ArchivedDate {get; set;}

		public byte CvMarketingOption {get; set;}

		public byte SmsMarketingOption {get; set;}

		public byte EmailMarketingOption {get; set;}

		public byte LetterMarketingOption {get; set;}

		#endregion ICompanyDto Members

		#region Constructors
		
		public CompanyDto()
		{
		}

		#endregion Constructors
	}
}
