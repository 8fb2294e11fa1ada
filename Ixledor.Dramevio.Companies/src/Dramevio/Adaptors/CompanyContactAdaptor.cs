/*
 * Converts a company contact between three shapes: the wide select row used for workspace
 * listings, the ICompanyContact business object, and the narrower ICompanyContactDto. The three
 * methods are overrides of the generic CommonWorkspaceAdaptor base. CreateBusinessObject is the
 * widest path. It copies stored fields, display values of related records, counts and two image
 * groups, and it parses several lists out of XML columns. CreateBusinessObjectFromDto and
 * CreateDataTransferObject each move a smaller set of fields in one direction, casting enums from
 * and to byte. No state is held between calls, so the methods can be called in any order.
 */
namespace Ixledor.Dramevio.Adaptors
{
    using Ixledor.Common.Adaptors;
    using Ixledor.Common.DataProxies;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Companies;
    using Ixledor.Dramevio.Lib.Jobs;
    using Ixledor.Dramevio.Lib.People;

    /// <summary>
    /// The type arguments are, in order, the business object interface, the select row interface
    /// and the DTO interface; each override below takes or returns one of these.
    /// </summary>
    public class CompanyContactAdaptor : CommonWorkspaceAdaptor<ICompanyContact, ICompanyContactSelectDto, ICompanyContactDto>
    {
        /// <summary>
        /// Builds a fully populated contact from one select row, field by field, with no lookups or
        /// validation. Numeric codes are cast straight to their enum types, and a C# cast to an
        /// enum never throws. A code with no named member therefore becomes an unnamed enum value
        /// rather than an error.
        /// </summary>
        public override ICompanyContact CreateBusinessObject(ICompanyContactSelectDto item)
        {
            // The initializer holds the contact's stored columns first. Then come read-only
            // display values taken from the row, such as company name and flags, names of the
            // working-for contact, department, previous and moved-to company, and creating and
            // modifying users. Last come the job, placement and pipeline counts.
            var result = new BusinessObjects.CompanyContact
            {
                CompanyRecordStatus = (RecordStatus)item.CompanyRecordStatus,
                PersonId = item.PersonId,
                CompanyContactId = item.CompanyContactId,
                CompanyId = item.CompanyId,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                ShortComment = item.ShortComment,
                ShortCommentType = (ShortCommentType)item.ShortCommentType,
                Profile = item.Profile,
                ProfileHtml = item.ProfileHtml,
                PreferredCommunicationMethod = (PreferredCommunicationMethodType)item.PreferredCommunicationMethod,
                AccessUserGroupId = item.AccessUserGroupId,
                CompanyDepartmentId = item.CompanyDepartmentId,
                PreviousCompanyContactId = item.PreviousCompanyContactId,
                LastContactedDateTime = item.LastContactedDateTime,
                ContactLevel = (ContactLevel)item.ContactLevel,
                StatusListItemId = item.StatusListItemId,
                IsHiringManager = item.IsHiringManager,

                RegistrationType = (RegistrationType)item.RegistrationType,
                PrimaryAddressId = item.PrimaryAddressId,
                PrimaryAddress = item.PrimaryAddress,
                PrimaryPostCode = item.PrimaryPostCode,
                PrimaryLocation = item.PrimaryLocation,
                PrimaryGeoLocationId = item.PrimaryGeoLocationId,
                CompanyName = item.CompanyName,
                CompanyIsCustomer = item.CompanyIsCustomer,
                CompanyIsAgency = item.CompanyIsAgency,
                CompanyIsUmbrella = item.CompanyIsUmbrella,
                CompanyIsSupplier = item.CompanyIsSupplier,
                CompanyIsCompetitor = item.CompanyIsCompetitor,
                PrimaryNationalityId = item.PrimaryNationalityId,
                SecondaryNationalityId = item.SecondaryNationalityId,
                PrimaryNationality = item.PrimaryNationality,
                SecondaryNationality = item.SecondaryNationality,
                GenderListItemId = item.GenderListItemId,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                KnownAs = item.KnownAs,
                CompanyDefaultTelephone = item.CompanyDefaultTelephone,
                CompanyDefaultExtension = item.CompanyDefaultExtension,
                DefaultTelephone = item.DefaultTelephone,
                DefaultTelephoneExtension = item.DefaultTelephoneExtension,
                DefaultEmail = item.DefaultEmail,
                DefaultMobile = item.DefaultMobile,
                StatusName = item.StatusName,
                StatusColour = item.StatusColour,
                WorkingForTitle = item.WorkingForTitle,
                WorkingForFirstName = item.WorkingForFirstName,
                WorkingForMiddleName = item.WorkingForMiddleName,
                WorkingForLastName = item.WorkingForLastName,
                CompanyDepartmentName = item.CompanyDepartmentName,
                PreviousCompanyId = item.PreviousCompanyId,
                PreviousCompanyName = item.PreviousCompanyName,
                MovedToCompanyId = item.MovedToCompanyId,
                MovedToCompanyName = item.MovedToCompanyName,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                ModifiedUserFirstName = item.ModifiedUserFirstName,
                ModifiedUserLastName = item.ModifiedUserLastName,

                JobCount = item.JobCount,
                LiveJobCount = item.LiveJobCount,
                JobTitle = item.JobTitle,
                ActiveJobCount = item.ActiveJobCount,
                PrePlacementCount = item.PrePlacementCount,
                PlacementCount = item.PlacementCount,
                LivePlacementCount = item.LivePlacementCount,
                ActivePlacementCount = item.ActivePlacementCount,
                PermanentPlacementCount = item.PermanentPlacementCount,
                ContractPlacementCount = item.ContractPlacementCount,
                TemporaryPlacementCount = item.TemporaryPlacementCount,
                InterviewCount = item.InterviewCount,
                JobOfferCount = item.JobOfferCount,
                AppliedCount = item.AppliedCount,
                ShortlistCount = item.ShortlistCount,
                CvSubmissionCount = item.CvSubmissionCount,
                MarketedCvSubmissionCount = item.MarketedCvSubmissionCount,
                LinkedInUrl = item.LinkedInUrl,
                AccessUserGroupName = item.AccessUserGroupName,
                LastEmailDateTime = item.LastEmailDateTime,
                NextCallDate = item.NextCallDate,
            };

            // This group is always built, even when every image column in the row is null. After
            // this method RecordImagePermissionGroup is never null, though all of its inner values
            // may be.
            result.RecordImagePermissionGroup = new RecordImagePermissionGroup()
            {
                RecordImage = new RecordImage()
                {
                    ImageDateTime = item.ImageDateTime,
                    ImageDocumentFileId = item.ImageDocumentFileId,
                    ImageDocumentId = item.ImageDocumentId,
                    ImageRecordId = item.ImageRecordId,
                    ImageTableId = (DramevioTableId?)item.ImageTableId,
                },
                ImagePermissionGroupId = item.ImagePermissionGroupId
            };
            result.InactiveStartDate = item.InactiveStartDate;
            result.InactiveEndDate = item.InactiveEndDate;
            // The cast here is to a non-nullable WorkType, so a row value is always turned into
            // some enum value. TermsStatus below casts to a nullable enum instead, so a null
            // column passes through as null.
            result.DefaultJobWorkType = (WorkType)item.DefaultJobWorkType;
            result.IsFavourite = item.IsFavourite;
            result.LinkedInUrlSearch = item.LinkedInUrlSearch;
            result.RecordGroupIds = item.RecordGroupIds;
            result.OwnerIds = item.OwnerIds;
            result.SourceIds = item.SourceIds;
            result.IsInvoiceContact = item.IsInvoiceContact;
            result.MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend;
            result.AssociatedPlacementId = item.AssociatedPlacementId;
            result.AssigneeCount = item.AssigneeCount;
            result.TermsStatus = (BusinessTermsStatus?)item.TermsStatus;
            result.TermsStatusName = item.TermsStatusName;

            // The company's own image gets a second group of the same shape, filled from the
            // Company-prefixed columns. Like the contact's group, it is always created, so
            // CompanyRecordImagePermissionGroup is non-null after this method.
            result.CompanyRecordImagePermissionGroup = new RecordImagePermissionGroup()
            {
                RecordImage = new RecordImage()
                {
                    ImageDateTime = item.CompanyImageDateTime,
                    ImageDocumentFileId = item.CompanyImageDocumentFileId,
                    ImageDocumentId = item.CompanyImageDocumentId,
                    ImageRecordId = item.CompanyImageRecordId,
                    ImageTableId = (DramevioTableId?)item.CompanyImageTableId,
                },
                ImagePermissionGroupId = item.CompanyImagePermissionGroupId
            };

            // The birth date stays as three separate parts copied as they are; they are not
            // combined into one date value here.
            result.BirthDay = item.BirthDay;
            result.BirthMonth = item.BirthMonth;
            result.BirthYear = item.BirthYear;
            result.RelatedContactCount = item.RelatedContactCount;
            result.ArchivedDate = item.ArchivedDate;

            // additional for popup workspace drop down
            result.CompanyStatusColour = item.CompanyStatusColour;

            // workspace filtering options
            result.IsTopLevel = item.IsTopLevel;
            result.IsDepartmentOwner = item.IsDepartmentOwner;
            result.HasEmployees = item.HasEmployees;

            // TotalRows is copied from the row onto each business object rather than computed from
            // the items built.
            result.TotalRows = item.TotalRows;

            result.InheritedAccessUserGroupId = item.InheritedAccessUserGroupId;

            // via Interface instead of property for now
            result.HasComments = true;
            // This flag and the Has flags after it are set to true for every contact, whatever the
            // row holds. They cannot be used to tell whether any comments, attachments, placements
            // or other related records exist.
            result.HasAttachments = true;
            result.HasRecordGroups = true;
            result.HasKeywords = true;
            result.HasRecordOwners = true;
            result.HasUserFields = true;
            result.HasApplied = true;
            result.HasShortlist = true;
            result.HasSubmissions = true;
            result.HasInterviews = true;
            result.HasJobOffers = true;
            result.HasPlacements = true;

            // The loaded flag is set to true right after parsing, whatever MapXmlData returned.
            // Later code therefore sees the communications as loaded even when the XML column held
            // none.
            result.Communications = XmlDataHelper.MapXmlData<ICommunication>(item.CommunicationData);
            result.IsCommunicationsLoaded = true;

            // Marketing preferences and recruits-for links are parsed from their XML columns in
            // the same way. No loaded flag is set for them here.
            result.MarketingPreferences = XmlDataHelper.MapXmlData<IMarketingPreference>(item.MarketingPreferenceData);
            result.RecruitsForItems = XmlDataHelper.MapXmlData<IApplicantTypeLink>(item.RecruitsForData);

            result.Addresses = XmlDataHelper.MapXmlData<IAddressLink>(item.AddressData);

            // The count is derived from the parsed list, with a null list giving 0. For example,
            // AddressData yielding three address links gives AddressCount 3. This has to run after
            // Addresses is assigned, or it would always see null and give 0.
            result.AddressCount = result.Addresses?.Count ?? 0;

            return result;
        }

        /// <summary>
        /// Builds a contact from a DTO with only the fields the DTO carries. Display names, counts,
        /// image groups, XML-based lists, TermsStatus and the Has flags all stay at the business
        /// object's defaults. CreatedUserId is copied here, but CreateDataTransferObject does not
        /// write it back. DefaultEmail is written there but not read here.
        /// </summary>
        public override ICompanyContact CreateBusinessObjectFromDto(ICompanyContactDto item)
        {
            return new BusinessObjects.CompanyContact
            {
                PersonId = item.PersonId,
                CompanyContactId = item.CompanyContactId,
                CompanyId = item.CompanyId,
                RegistrationType = (RegistrationType)item.RegistrationType,
                PrimaryNationalityId = item.PrimaryNationalityId,
                SecondaryNationalityId = item.SecondaryNationalityId,
                GenderListItemId = item.GenderListItemId,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                JobTitle = item.JobTitle,
                KnownAs = item.KnownAs,
                StatusListItemId = item.StatusListItemId,
                PreferredCommunicationMethod = (PreferredCommunicationMethodType)item.PreferredCommunicationMethod,
                LastContactedDateTime = item.LastContactedDateTime,
                ShortComment = item.ShortComment,
                ShortCommentType = (ShortCommentType)item.ShortCommentType,
                AccessUserGroupId = item.AccessUserGroupId,

                ContactLevel = (ContactLevel)item.ContactLevel,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                CompanyDepartmentId = item.CompanyDepartmentId,
                PreviousCompanyContactId = item.PreviousCompanyContactId,
                StartDate = item.StartDate,
                Profile = item.Profile,
                ProfileHtml = item.ProfileHtml,
                EndDate = item.EndDate,
                ArchivedDate = item.ArchivedDate,
                IsHiringManager = item.IsHiringManager,

                IsTopLevel = item.IsTopLevel,
                LinkedInUrlSearch = item.LinkedInUrlSearch,
                RecordGroupIds = item.RecordGroupIds,
                OwnerIds = item.OwnerIds,
                SourceIds = item.SourceIds,
                IsInvoiceContact = item.IsInvoiceContact,
                MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend,
                AssociatedPlacementId = item.AssociatedPlacementId,
                DefaultJobWorkType = (WorkType)item.DefaultJobWorkType,
                CreatedUserId = item.CreatedUserId
            };
        }

        /// <summary>
        /// Builds the DTO from a business object, narrowing each enum to byte. In an unchecked
        /// context, an enum value above 255 would wrap silently, for example 256 becoming 0. A
        /// round trip DTO to business object to DTO keeps every field both methods share. It loses
        /// DefaultEmail, which CreateBusinessObjectFromDto does not copy, so the second DTO carries
        /// the default value for it.
        /// </summary>
        public override ICompanyContactDto CreateDataTransferObject(ICompanyContact item)
        {
            return new DataTransferObjects.CompanyContactDto
            {
                PersonId = item.PersonId,
                CompanyId = item.CompanyId,
                CompanyContactId = item.CompanyContactId,
                RegistrationType = (byte)item.RegistrationType,
                PrimaryNationalityId = item.PrimaryNationalityId,
                SecondaryNationalityId = item.SecondaryNationalityId,
                GenderListItemId = item.GenderListItemId,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                JobTitle = item.JobTitle,
                KnownAs = item.KnownAs,
                StatusListItemId = item.StatusListItemId,
                PreferredCommunicationMethod = (byte)item.PreferredCommunicationMethod,
                LastContactedDateTime = item.LastContactedDateTime,
                ShortComment = item.ShortComment,
                ShortCommentType = (byte)item.ShortCommentType,
                AccessUserGroupId = item.AccessUserGroupId,

                ContactLevel = (byte)item.ContactLevel,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                CompanyDepartmentId = item.CompanyDepartmentId,
                PreviousCompanyContactId = item.PreviousCompanyContactId,
                StartDate = item.StartDate,
                Profile = item.Profile,
                ProfileHtml = item.ProfileHtml,
                EndDate = item.EndDate,
                ArchivedDate = item.ArchivedDate,
                IsHiringManager = item.IsHiringManager,
                DefaultEmail = item.DefaultEmail,
                LinkedInUrlSearch = item.LinkedInUrlSearch,
                RecordGroupIds = item.RecordGroupIds,
                OwnerIds = item.OwnerIds,
                SourceIds = item.SourceIds,
                IsInvoiceContact = item.IsInvoiceContact,
                MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend,
                AssociatedPlacementId = item.AssociatedPlacementId,
                DefaultJobWorkType = (byte)item.DefaultJobWorkType,
                IsTopLevel = item.IsTopLevel
            };
        }
    }
}
