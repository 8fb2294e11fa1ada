/*
 * Converts company records between three shapes: the row read for display (select DTO), the
 * business object the application works with, and the DTO used to save changes. Reading a row
 * fills the business object with stored fields, lookup names and colours, counts and collections
 * unpacked from XML data. The saved-DTO path in both directions covers only the stored fields,
 * with enums carried as numeric codes. A company can therefore go DTO → business object → DTO and
 * keep all those fields, while display-only values from a select row are never written back.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;

namespace Ixledor.Dramevio.Adaptors
{
	/// <summary>
	/// The three type arguments are, in order, the business object, the select DTO it is read from,
	/// and the DTO it is saved through; each override below handles one direction between them.
	/// </summary>
	public class CompanyAdaptor : Ixledor.Common.Adaptors.CommonWorkspaceAdaptor<ICompany, ICompanySelectDto, ICompanyDto>
	{
		/// <summary>
		/// Builds the full company from one select row, including derived and display-only data.
		/// Use it for records being shown, not for records built from user input.
		/// </summary>
		public override ICompany CreateBusinessObject(ICompanySelectDto item)
		{
			// Numeric codes become enums by plain casts, which do not check that the value is
			// defined, so an unknown code gives an unnamed enum value rather than an error. The
			// image fields are nested into a RecordImagePermissionGroup holding a RecordImage.
			// Every existence flag is set to true, CountsLoaded to false and
			// IsCommunicationsLoaded to true. Communications, marketing preferences, recruits-for
			// items, addresses and placement fees are each decoded from their own XML data column.
			var company = new Company()
			{
				// IBaseMainRecord
				Name = item.Name,
				ParentCompanyId = item.ParentCompanyId,
				StatusListItemId = item.StatusListItemId,
				AccessUserGroupId = item.AccessUserGroupId,
				GeneralNotes = item.GeneralNotes,

				IsAgency = item.IsAgency,
				NoCompanyMarketing = item.NoCompanyMarketing,
				IsUmbrella = item.IsUmbrella,
				IsSupplier = item.IsSupplier,
				IsCustomer = item.IsCustomer,
				RegistrationNumber = item.RegistrationNumber,
				IsVatRegistered = item.IsVatRegistered,
				VatRegistrationNumber = item.VatRegistrationNumber,
				CreditCheckCompliantLevel = (CompliantLevel?)item.CreditCheckCompliantLevel,
				IsExclusive = item.IsExclusive,
				PoNumberOption = (CompanyPoNumberOption)item.PoNumberOption,
				IsCis = item.IsCis,
				UniqueTaxReference = item.UniqueTaxReference,
				IsCompetitor = item.IsCompetitor,
				ReferenceMonths = item.ReferenceMonths,
				ReferenceNumber = item.ReferenceNumber,
				KnownAs = item.KnownAs,
				CompanySizeListItemId = item.CompanySizeListItemId,
				CompanySizeName = item.CompanySizeName,
				CompanySizeColour = item.CompanySizeColour,
				CultureNotes = item.CultureNotes,
				ParentAccessUserGroupId = item.ParentAccessUserGroupId,
				BusinessType = (BusinessType)item.BusinessType,
				BusinessSector = (BusinessSector)item.BusinessSector,
				IndustryListItemId = item.IndustryListItemId,
				BusinessTypeListItemId = item.BusinessTypeListItemId,
				ProfileHtml = item.ProfileHtml,
				Profile = item.Profile,
				CurrencyId = item.CurrencyId,
				CurrencyName = item.CurrencyName,
				CurrencyDisplaySymbol = item.CurrencyDisplaySymbol,
				DefaultJobWorkType = (WorkType)item.DefaultJobWorkType,
				CvMarketingOption = (MarketingOption)item.CvMarketingOption,
				SmsMarketingOption = (MarketingOption)item.SmsMarketingOption,
				EmailMarketingOption = (MarketingOption)item.EmailMarketingOption,
				LetterMarketingOption = (MarketingOption)item.LetterMarketingOption,
				IsTermsOfBusinessSent = item.IsTermsOfBusinessSent,
				IsCreditChecked = item.IsCreditChecked,

				// ICompanyMainRecord
				ParentCompanyName = item.ParentCompanyName,

				// IBaseMainRecordCardId
				AccessUserGroupName = item.AccessUserGroupName,

				// IBaseMainRecordCardStaff
				TypeName = item.TypeName,
				StatusName = item.StatusName,
				StatusColour = item.StatusColour,
				PrimaryAddressId = item.PrimaryAddressId,
				PrimaryAddress = item.PrimaryAddress,
				PrimaryPostCode = item.PrimaryPostCode,
				PrimaryLocation = item.PrimaryLocation,
				PrimaryGeoLocationId = item.PrimaryGeoLocationId,
				DefaultTelephone = item.DefaultTelephone,
				DefaultTelephoneExtension = item.DefaultTelephoneExtension,
				DefaultEmail = item.DefaultEmail,
				DefaultMobile = item.DefaultMobile,
				DefaultUrl = item.DefaultUrl,
				LinkedInUrl = item.LinkedInUrl,
				ContactCount = item.ContactCount,
				CountsLoaded = false,

				// IBaseMainRecordCardImage
				RecordImagePermissionGroup = new RecordImagePermissionGroup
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
				},

				// IBaseMainRecordCardUsers
				IsFavourite = item.IsFavourite,
				ChildCount = item.ChildCount,

				// Custom Properties
				IndustryName = item.IndustryName,
				BusinessTypeName = item.BusinessTypeName,
				MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend,
				LastContactedDateTime = item.LastContactedDateTime,
				AssigneeCount = item.AssigneeCount,
				HasDepartments = item.HasDepartments,
				TermsPercentage = item.TermsPercentage,
				TermsStatus = (BusinessTermsStatus?)item.TermsStatus,
				TermsStatusName = item.TermsStatusName,
				TermsStatusColour = item.TermsStatusColour,
				TermsProposedDateTime = item.TermsProposedDateTime,
				TermsAgreedDateTime = item.TermsAgreedDateTime,
				TermsNotes = item.TermsNotes,
				TermsCurrencyId = item.TermsCurrencyId,
				ShortComment = item.ShortComment,
				ShortCommentType = (ShortCommentType)item.ShortCommentType,
				ArchivedDate = item.ArchivedDate,
				TotalRows = item.TotalRows,

				// IMainRecordExistenceStatistics
				HasComments = true,
				HasAttachments = true,
				HasRecordGroups = true,
				HasKeywords = true,
				HasRecordOwners = true,
				HasUserFields = true,
				HasApplied = true,
				HasShortlist = true,
				HasSubmissions = true,
				HasInterviews = true,
				HasJobOffers = true,
				HasPlacements = true,

				// IBaseMainRecord
				Communications = XmlDataHelper.MapXmlData<Ixledor.Dramevio.Interfaces.Common.BusinessObjects.ICommunication>(
					item.CommunicationData),
				IsCommunicationsLoaded = true,
				MarketingPreferences = XmlDataHelper.MapXmlData<Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IMarketingPreference>(
					item.MarketingPreferenceData),

				// ICompany
				RecruitsForItems = XmlDataHelper.MapXmlData<IApplicantTypeLink>(item.RecruitsForData),
				Addresses = XmlDataHelper.MapXmlData<Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IAddressLink>(
					item.AddressData),
				PlacementFees = XmlDataHelper.MapXmlData<Ixledor.Dramevio.Interfaces.BusinessObjects.IPlacementFee>(
					item.PlacementFeeData),
			};
			// AddressCount is set after the initializer because it reads Addresses from the object
			// just built. For example, three decoded address links give 3, and a null Addresses
			// gives 0 rather than an exception.
			company.AddressCount = company.Addresses?.Count ?? 0;
			// The caller gets the object with AddressCount already matching Addresses.
			return company;
		}

		/// <summary>
		/// Rebuilds a company from the save DTO, copying only the fields that
		/// CreateDataTransferObject writes, apart from CreatedUserId. Lookup names, colours, counts
		/// and collections stay at the Company defaults.
		/// </summary>
		public override ICompany CreateBusinessObjectFromDto(ICompanyDto item)
		{
			// The byte codes in the DTO are cast back to their enums without range checks,
			// mirroring the byte casts in CreateDataTransferObject.
			return new Company()
			{
				// IBaseMainRecord
				Name = item.Name,
				ParentCompanyId = item.ParentCompanyId,
				StatusListItemId = item.StatusListItemId,
				AccessUserGroupId = item.AccessUserGroupId,
				GeneralNotes = item.GeneralNotes,

				IsAgency = item.IsAgency,
				NoCompanyMarketing = item.NoCompanyMarketing,
				IsUmbrella = item.IsUmbrella,
				IsSupplier = item.IsSupplier,
				IsCustomer = item.IsCustomer,
				RegistrationNumber = item.RegistrationNumber,
				IsVatRegistered = item.IsVatRegistered,
				VatRegistrationNumber = item.VatRegistrationNumber,
				CreditCheckCompliantLevel = (CompliantLevel?)item.CreditCheckCompliantLevel,
				IsExclusive = item.IsExclusive,
				PoNumberOption = (CompanyPoNumberOption)item.PoNumberOption,
				IsCis = item.IsCis,
				UniqueTaxReference = item.UniqueTaxReference,
				IsCompetitor = item.IsCompetitor,
				ReferenceMonths = item.ReferenceMonths,
				ReferenceNumber = item.ReferenceNumber,
				KnownAs = item.KnownAs,
				CompanySizeListItemId = item.CompanySizeListItemId,
				CultureNotes = item.CultureNotes,
				BusinessType = (BusinessType)item.BusinessType,
				BusinessSector = (BusinessSector)item.BusinessSector,
				IndustryListItemId = item.IndustryListItemId,
				BusinessTypeListItemId = item.BusinessTypeListItemId,
				MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend,
				Profile = item.Profile,
				ProfileHtml = item.ProfileHtml,
				CurrencyId = item.CurrencyId,
				DefaultJobWorkType = (WorkType)item.DefaultJobWorkType,
				ShortComment = item.ShortComment,
				ShortCommentType = (ShortCommentType)item.ShortCommentType,
				ArchivedDate = item.ArchivedDate,
				CvMarketingOption = (MarketingOption)item.CvMarketingOption,
				SmsMarketingOption = (MarketingOption)item.SmsMarketingOption,
				EmailMarketingOption = (MarketingOption)item.EmailMarketingOption,
				LetterMarketingOption = (MarketingOption)item.LetterMarketingOption,
			};
		}

		/// <summary>
		/// Produces the DTO that carries a company's stored fields out of the business layer. It
		/// copies the same field list that CreateBusinessObjectFromDto reads, plus CreatedUserId.
		/// </summary>
		public override ICompanyDto CreateDataTransferObject(ICompany item)
		{
			// Each enum is narrowed to its byte code and the nullable CreditCheckCompliantLevel to
			// byte?, so a null level stays null. Display-only values such as CompanySizeName,
			// CurrencyName and the decoded collections are left out.
			return new CompanyDto
			{
				// IBaseMainRecord
				Name = item.Name,
				ParentCompanyId = item.ParentCompanyId,
				StatusListItemId = item.StatusListItemId,
				AccessUserGroupId = item.AccessUserGroupId,
				GeneralNotes = item.GeneralNotes,

				IsAgency = item.IsAgency,
				NoCompanyMarketing = item.NoCompanyMarketing,
				IsUmbrella = item.IsUmbrella,
				IsSupplier = item.IsSupplier,
				IsCustomer = item.IsCustomer,
				RegistrationNumber = item.RegistrationNumber,
				IsVatRegistered = item.IsVatRegistered,
				VatRegistrationNumber = item.VatRegistrationNumber,
				CreditCheckCompliantLevel = (byte?)item.CreditCheckCompliantLevel,
				IsExclusive = item.IsExclusive,
				PoNumberOption = (byte)item.PoNumberOption,
				IsCis = item.IsCis,
				UniqueTaxReference = item.UniqueTaxReference,
				IsCompetitor = item.IsCompetitor,
				ReferenceMonths = item.ReferenceMonths,
				ReferenceNumber = item.ReferenceNumber,
				KnownAs = item.KnownAs,
				CompanySizeListItemId = item.CompanySizeListItemId,
				CultureNotes = item.CultureNotes,
				BusinessType = (byte)item.BusinessType,
				BusinessSector = (byte)item.BusinessSector,
				IndustryListItemId = item.IndustryListItemId,
				BusinessTypeListItemId = item.BusinessTypeListItemId,
				MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend,
				Profile = item.Profile,
				ProfileHtml = item.ProfileHtml,
				CurrencyId = item.CurrencyId,
				DefaultJobWorkType = (byte)item.DefaultJobWorkType,
				ShortComment = item.ShortComment,
				ShortCommentType = (byte)item.ShortCommentType,
				ArchivedDate = item.ArchivedDate,
				CvMarketingOption = (byte)item.CvMarketingOption,
				SmsMarketingOption = (byte)item.SmsMarketingOption,
				EmailMarketingOption = (byte)item.EmailMarketingOption,
				LetterMarketingOption = (byte)item.LetterMarketingOption,

				// ICommonBusinessObject
				CreatedUserId = item.CreatedUserId,
			};
		}
	}
}
