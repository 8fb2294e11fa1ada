/*
 * Turns one contact row from a global search result, read through ISearchResultContactSelectDto,
 * into a SearchResultContact business object. CreateBusinessObject copies the flat DTO columns
 * across and casts numeric codes to the library enums. It also folds the image columns into a
 * nested RecordImagePermissionGroup. Last, it fills the contact's Communications by parsing the
 * XML carried in CommunicationData. The class declares no fields, and each call builds a new
 * object from its argument alone.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Searching.Adaptors
{
    /// <summary>
    /// Pairs the contact result interface with its select DTO through BaseAdaptor and overrides
    /// only CreateBusinessObject, so the mapping rules for contact rows all sit in that one method.
    /// </summary>
    public class SearchResultContactAdaptor
        : BaseAdaptor<ISearchResultContact, ISearchResultContactSelectDto>
    {
        /// <summary>
        /// Builds the result in two steps. An object initializer sets the mapped properties, and
        /// then Communications is assigned afterwards through the IBaseMainRecord view of the
        /// object. A null item throws NullReferenceException at the first property read. The DTO's
        /// own Id is stored as SearchRecordId, while RecordId and TableId carry item.RecordId and
        /// item.TableId, so the search row and the record it points at stay distinguishable.
        /// </summary>
        public override ISearchResultContact CreateBusinessObject( ISearchResultContactSelectDto item )
        {
            // Enum casts are plain numeric conversions and do not check that a value is defined: a
            // RecordStatus code of 7 with no matching member still becomes a RecordStatus holding
            // 7 rather than failing. TermsStatus and ImageTableId are nullable, so the ternary
            // keeps a null column as null instead of the enum's zero member, while a value such as
            // 2 becomes the member with value 2. The image group and image are created for every
            // row, even when all image columns are null, so RecordImagePermissionGroup.RecordImage
            // is never null here.
            SearchResultContact contact = new SearchResultContact
            {
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                RecordStatus = (Ixledor.Common.Lib.Enums.RecordStatus)item.RecordStatus,
                KnownAs = item.KnownAs,
                JobTitle = item.JobTitle,
                CompanyId = item.CompanyId,
                PrimaryAddressId = item.PrimaryAddressId,
                AddressId = item.AddressId,
                CompanyName = item.CompanyName,
                LastContactedDateTime = item.LastContactedDateTime,
                CompanyIsCustomer = item.CompanyIsCustomer,
                CompanyIsAgency = item.CompanyIsAgency,
                CompanyIsSupplier = item.CompanyIsSupplier,
                CompanyIsUmbrella = item.CompanyIsUmbrella,
                CompanyIsCompetitor = item.CompanyIsCompetitor,
                CompanyDefaultTelephone = item.CompanyDefaultTelephone,
                CompanyDefaultExtension = item.CompanyDefaultExtension,
                PrimaryAddress = item.PrimaryAddress,
                PrimaryPostCode = item.PrimaryPostCode,
                PrimaryLocation = item.PrimaryLocation,
                Address = item.Address,
                PostCode = item.PostCode,
                Location = item.Location,
                RegistrationType = (Ixledor.Dramevio.Lib.People.RegistrationType)item.RegistrationType,
                TypeListItemId = item.TypeListItemId,
                TypeName = item.TypeName,
                IsInvoiceContact = item.IsInvoiceContact,
                IsHiringManager = item.IsHiringManager,
                ShortComment = item.ShortComment,
                ShortCommentType = (Ixledor.Dramevio.Lib.Common.ShortCommentType)item.ShortCommentType,
                CategoryListItemId = item.CategoryListItemId,
                CategoryName = item.CategoryName,
                ExcludeEmail = item.ExcludeEmail,
                ExcludeLetter = item.ExcludeLetter,
                ExcludeSms = item.ExcludeSms,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                WorkingForTitle = item.WorkingForTitle,
                WorkingForFirstName = item.WorkingForFirstName,
                WorkingForMiddleName = item.WorkingForMiddleName,
                WorkingForLastName = item.WorkingForLastName,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                PersonProfile = item.PersonProfile,
                MovedToCompanyId = item.MovedToCompanyId,
                MovedToCompanyName = item.MovedToCompanyName,
                PreviousCompanyId = item.PreviousCompanyId,
                PreviousCompanyName = item.PreviousCompanyName,
                DefaultTelephone = item.DefaultTelephone,
                DefaultTelephoneExtension = item.DefaultTelephoneExtension,
                DefaultMobile = item.DefaultMobile,
                DefaultEmail = item.DefaultEmail,
                DefaultUrl = item.DefaultUrl,
                CompanyDepartmentId = item.CompanyDepartmentId,
                CompanyDepartmentName = item.CompanyDepartmentName,
                Profile = item.Profile,
                ContactLevel = (Ixledor.Dramevio.Lib.Companies.ContactLevel)item.ContactLevel,
                PersonId = item.PersonId,
                BusinessSector = (Ixledor.Dramevio.Lib.Common.BusinessSector)item.BusinessSector,
                IndustryName = item.IndustryName,
                BusinessType = (Ixledor.Dramevio.Lib.Common.BusinessType)item.BusinessType,
                BusinessTypeName = item.BusinessTypeName,
                JobCount = item.JobCount,
                LiveJobCount = item.LiveJobCount,
                PlacementCount = item.PlacementCount,
                LivePlacementCount = item.LivePlacementCount,
                TermsStatus = item.TermsStatus == null 
                    ? null
                    : (Ixledor.Dramevio.Lib.Common.BusinessTermsStatus?)item.TermsStatus.GetValueOrDefault(),
                TermsStatusName = item.TermsStatusName,
                TermsStatusColour = item.TermsStatusColour,
                TermsAgreedDateTime = item.TermsAgreedDateTime,
                NextCallDate = item.NextCallDate,
                NextCallTime = item.NextCallTime,
                BirthYear = item.BirthYear,
                BirthMonth = item.BirthMonth,
                BirthDay = item.BirthDay,
                Rank = item.Rank,
                SearchStatus = (Ixledor.Dramevio.Lib.Common.SearchResultStatus)item.SearchStatus,
                SearchRecordId = item.Id,
                TableId = item.TableId,
                RecordId = item.RecordId,
                Distance = item.Distance,
                Latitude = item.Latitude,
                Longitude = item.Longitude,
                StatusName = item.StatusName,
                StatusColour = item.StatusColour,
                IsMarketingAllowed = item.IsMarketingAllowed,
                IsCommunicationsLoaded = true,
                RecordImagePermissionGroup = new Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup
                {
                    RecordImage = new Ixledor.Dramevio.Lib.Common.RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId == null 
                            ? null
                            : (Ixledor.Dramevio.Lib.Common.DramevioTableId?)item.ImageTableId.GetValueOrDefault()
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },
                RowNumber = item.RowNumber,
                FilteredCount = item.FilteredCount,
                AccessUserGroupId = item.AccessUserGroupId
            };
            ( (Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IBaseMainRecord)contact ).Communications = Ixledor.Common.DataProxies.XmlDataHelper.MapXmlData<Ixledor.Dramevio.Interfaces.Common.BusinessObjects.ICommunication>(item.CommunicationData);
            // By this point Communications holds whatever XmlDataHelper.MapXmlData produced from
            // item.CommunicationData. IsCommunicationsLoaded was already set true in the
            // initializer regardless of that result. The contact is therefore reported as having
            // its communications loaded even when the XML yielded no items.
            return contact;
        }
    }
}
