/*
 * Turns one company row from a global search DTO into a SearchResultCompany, using the same
 * approach as the applicant mapping: plain columns are copied, integer codes are cast to enums,
 * image columns are grouped into a RecordImagePermissionGroup, and the XML communication data is
 * expanded through MapXmlData into ICommunication objects. Among the enum codes, only TermsStatus
 * and ImageTableId are checked for null first. RecordStatus, ShortCommentType, BusinessSector,
 * BusinessType and SearchStatus are cast directly. The result depends on the DTO alone.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Searching.Adaptors
{
    /// <summary>
    /// Supplies the company-specific mapping for BaseAdaptor over the ISearchResultCompany and
    /// ISearchResultCompanySelectDto pair; the class declares no fields, so the override carries no
    /// state between calls.
    /// </summary>
    public class SearchResultCompanyAdaptor : BaseAdaptor<ISearchResultCompany, ISearchResultCompanySelectDto>
    {
        /// <summary>
        /// Reads only item, so each call yields an independent object. A null item fails with
        /// NullReferenceException on the first property read.
        /// </summary>
        public override ISearchResultCompany CreateBusinessObject(ISearchResultCompanySelectDto item)
        {
            // A null TermsStatus stays null, while a value of 2 is read through .Value and becomes
            // BusinessTermsStatus 2; skipping the null test would throw InvalidOperationException
            // on null. The image group and its RecordImage are created even when all image columns
            // are null. SearchRecordId takes item.Id, kept apart from RecordId.
            // IsCommunicationsLoaded is set to true whatever CommunicationData contains, because
            // Communications is filled in this same initializer.
            var response = new SearchResultCompany
            {
                CompanyId = item.CompanyId,
                Name = item.Name,
                KnownAs = item.KnownAs,
                RecordStatus = (RecordStatus)item.RecordStatus,
                TypeListItemId = item.TypeListItemId,
                TypeName = item.TypeName,
                ParentCompanyId = item.ParentCompanyId,
                ParentCompanyName = item.ParentCompanyName,
                StatusListItemId = item.StatusListItemId,
                StatusName = item.StatusName,
                StatusColour = item.StatusColour,
                JobCount = item.JobCount,
                ContactCount = item.ContactCount,
                PrimaryAddressId = item.PrimaryAddressId,
                PrimaryCompanyAddressId = item.PrimaryCompanyAddressId,
                PrimaryAddress = item.PrimaryAddress,
                DefaultTelephone = item.DefaultTelephone,
                DefaultTelephoneExtension = item.DefaultTelephoneExtension,
                DefaultEmail = item.DefaultEmail,
                DefaultUrl = item.DefaultUrl,
                PrimaryPostCode = item.PrimaryPostCode,
                PlacementCount = item.PlacementCount,
                LivePlacementCount = item.LivePlacementCount,
                IsExclusive = item.IsExclusive,
                CultureNotes = item.CultureNotes,
                CategoryListItemId = item.CategoryListItemId,
                CategoryName = item.CategoryName,
                IsCustomer = item.IsCustomer,
                ShortComment = item.ShortComment,
                ShortCommentType = (ShortCommentType)item.ShortCommentType,
                IsAgency = item.IsAgency,
                IsUmbrella = item.IsUmbrella,
                IsSupplier = item.IsSupplier,
                IsCompetitor = item.IsCompetitor,
                RecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage 
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId == null ? null : ((DramevioTableId?)item.ImageTableId.Value),
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },
                CompanySizeName = item.CompanySizeName,
                BusinessSector = ((BusinessSector)item.BusinessSector),
                LiveJobCount = item.LiveJobCount,
                IndustryName = item.IndustryName,
                BusinessType = ((BusinessType)item.BusinessType),
                BusinessTypeName = item.BusinessTypeName,
                TermsStatusName = item.TermsStatusName,
                TermsStatusColour = item.TermsStatusColour,
                TermsStatus = item.TermsStatus == null ? null : ((BusinessTermsStatus?)item.TermsStatus.Value),
                TermsAgreedDateTime = item.TermsAgreedDateTime,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                LastContactedDateTime = item.LastContactedDateTime,
                NextCallDate = item.NextCallDate,
                NextCallTime = item.NextCallTime,
                Rank = item.Rank,
                SearchStatus = (SearchResultStatus)item.SearchStatus,
                SearchRecordId = item.Id,
                TableId = item.TableId,
                RecordId = item.RecordId,
                Distance = item.Distance,
                Latitude = item.Latitude,
                Longitude = item.Longitude,
                RowNumber = item.RowNumber,
                FilteredCount = item.FilteredCount,
                AccessUserGroupId = item.AccessUserGroupId,
                Communications = item.CommunicationData.MapXmlData<Ixledor.Dramevio.Interfaces.Common.BusinessObjects.ICommunication>(),
                IsCommunicationsLoaded = true
            };
            // Returned as ISearchResultCompany, so callers reach the concrete SearchResultCompany
            // only through that interface's members.
            return response;
        }
    }
}
