/*
 * Turns one applicant row from a global search, delivered as an ISearchResultApplicantSelectDto,
 * into a SearchResultApplicant business object by copying each column onto a property. Integer
 * codes are cast to library enums, and nullable codes keep null instead of being cast. The image
 * columns are gathered into a nested RecordImagePermissionGroup, and the XML communication data is
 * expanded into ICommunication objects. The mapping reads only the DTO passed in and no fields of
 * its own, so one adaptor instance can map any number of rows one after another.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Searching.Adaptors
{
    /// <summary>
    /// Supplies the applicant-specific mapping for BaseAdaptor over the ISearchResultApplicant and
    /// ISearchResultApplicantSelectDto pair by overriding CreateBusinessObject; the class declares
    /// no fields, so the override carries no state between calls.
    /// </summary>
    public class SearchResultApplicantAdaptor : BaseAdaptor<ISearchResultApplicant, ISearchResultApplicantSelectDto>
    {
        /// <summary>
        /// Each call builds and returns a fresh SearchResultApplicant from item alone. A null item
        /// fails with NullReferenceException on the first property read, before any object is
        /// built. Nullable codes are tested for null before the cast, because converting a null
        /// nullable value through .Value or an int cast throws InvalidOperationException.
        /// </summary>
        public override ISearchResultApplicant CreateBusinessObject(ISearchResultApplicantSelectDto item)
        {
            // Enum casts do no range check: if item.RecordStatus holds 7 and RecordStatus has no
            // member 7, the property still receives 7. JobTitle and PlacementJobTitle are both
            // filled from item.PlacementJobTitle. SearchRecordId takes item.Id while RecordId
            // takes item.RecordId, so the two ids stay separate. For the nullable codes, a null
            // PreferredCommunicationMethod stays null, while 3 becomes (int)3 and then
            // PreferredCommunicationMethodType 3. RecordImagePermissionGroup and its RecordImage
            // are always created, even when every image column is null, so the group itself is
            // never null. IsCommunicationsLoaded is set to true whatever CommunicationData holds,
            // because Communications is filled in this same initializer.
            var response = new SearchResultApplicant
            {
                RecordStatus = (RecordStatus)(int)item.RecordStatus,
                FirstName = item.FirstName,
                LastName = item.LastName,
                KnownAs = item.KnownAs,
                MiddleName = item.MiddleName,
                Title = item.Title,
                GenderListItemId = item.GenderListItemId,
                GenderName = item.GenderName,
                MaritalStatus = (MaritalStatusType)item.MaritalStatus,
                JobTitle = item.PlacementJobTitle,
                TypeName = item.TypeName,
                RegistrationType = (RegistrationType)item.RegistrationType,
                IsCompliant = item.IsCompliant,
                BirthDay = item.BirthDay,
                BirthMonth = item.BirthMonth,
                BirthYear = item.BirthYear,
                NextAvailableDate = item.NextAvailableDate,
                NoticePeriod = item.NoticePeriod,
                NoticeInterval = (NoticeType)item.NoticeInterval,
                AvailabilityType = (AvailabilityType)item.AvailabilityType,
                ShortComment = item.ShortComment,
                ShortCommentType = (ShortCommentType)item.ShortCommentType,
                PrimaryNationalityId = item.PrimaryNationalityId,
                PrimaryNationality = item.PrimaryNationality,
                TypeListItemId = item.TypeListItemId,
                StatusListItemId = item.StatusListItemId,
                StatusColour = item.StatusColour,
                StatusName = item.StatusName,
                PreferredCommunicationMethod = item.PreferredCommunicationMethod == null ? null : ((PreferredCommunicationMethodType?)(int)item.PreferredCommunicationMethod),
                LastContactedDateTime = item.LastContactedDateTime,
                ExcludeEmail = item.ExcludeEmail,
                ExcludeLetter = item.ExcludeLetter,
                ExcludeSms = item.ExcludeSms,
                IsTermsAndConditionsSent = item.IsTermsAndConditionsSent,
                IsCvScanned = item.IsCvScanned,
                LastCvReceivedDateTime = item.LastCvReceivedDateTime,
                LastFormattedCvDateTime = item.LastFormattedCvDateTime,
                DefaultTelephone = item.DefaultTelephone,
                DefaultTelephoneExtension = item.DefaultTelephoneExtension,
                DefaultMobile = item.DefaultMobile,
                DefaultEmail = item.DefaultEmail,
                DefaultUrl = item.DefaultUrl,
                InactiveStartDate = item.InactiveStartDate,
                InactiveEndDate = item.InactiveEndDate,
                RecruitmentExclusionStatus = (RecruitmentExclusionStatus)item.RecruitmentExclusionStatus,
                PrimaryAddress = item.PrimaryAddress,
                PrimaryPostCode = item.PrimaryPostCode,
                LinkedCompanyId = item.LinkedCompanyId,
                LinkedCompanyName = item.LinkedCompanyName,
                LinkedCompanyContactId = item.LinkedCompanyContactId,
                RecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId == null ? null : ((DramevioTableId?)item.ImageTableId.Value)
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },
                Rank = item.Rank,
                SearchStatus = (SearchResultStatus)item.SearchStatus,
                SearchRecordId = item.Id,
                TableId = item.TableId,
                RecordId = item.RecordId,
                Distance = item.Distance,
                Latitude = item.Latitude,
                Longitude = item.Longitude,
                IsMarketingAllowed = item.IsMarketingAllowed,
                PreferencePermanentWorkRequired = item.PreferencePermanentWorkRequired,
                PreferenceContractWorkRequired = item.PreferenceContractWorkRequired,
                PreferenceTemporaryWorkRequired = item.PreferenceTemporaryWorkRequired,
                PreferencePermanentSalaryRequired = item.PreferencePermanentSalaryRequired,
                PreferenceContractRateRequired = item.PreferenceContractRateRequired,
                PreferenceContractRateInterval = item.PreferenceContractRateInterval == null ? null : ((ChargePaymentInterval?)(int)item.PreferenceContractRateInterval),
                PreferenceCurrencyId = item.PreferenceCurrencyId,
                PreferenceCurrency = item.PreferenceCurrency,
                PreferenceCurrencyCode = item.PreferenceCurrencyCode,
                PreferenceJobFunctionName = item.PreferenceJobFunctionName,
                PreferenceJobTitle = item.PreferenceJobTitle,
                PreferencePublicSector = item.PreferencePublicSector,
                PreferencePrivateSector = item.PreferencePrivateSector,
                PreferenceNotForProfitSector = item.PreferenceNotForProfitSector,
                PreferencePartTime = item.PreferencePartTime,
                PreferenceFullTime = item.PreferenceFullTime,
                WillRelocate = item.WillRelocate,
                PlacementId = item.PlacementId,
                PlacementCompanyName = item.PlacementCompanyName,
                PlacementJobFunctionName = item.PlacementJobFunctionName,
                PlacementWorkType = item.PlacementWorkType == null ? null : ((WorkType?)item.PlacementWorkType.Value),
                PlacementJobTitle = item.PlacementJobTitle,
                PlacementWorkCapacity = item.PlacementWorkCapacity == null ? null : ((WorkCapacity?)item.PlacementWorkCapacity.Value),
                PlacementBusinessSector = item.PlacementBusinessSector == null ? null : ((BusinessSector?)item.PlacementBusinessSector.Value),
                PlacementCurrentPayment = item.PlacementCurrentPayment,
                PlacementPaymentCurrencyId = item.PlacementPaymentCurrencyId,
                PlacementPaymentInterval = item.PlacementPaymentInterval == null ? null : ((ChargePaymentInterval?)(int)item.PlacementPaymentInterval),
                PlacementPaymentCurrency = item.PlacementPaymentCurrency,
                PlacementPaymentCurrencyCode = item.PlacementPaymentCurrencyCode,
                NextCallDate = item.NextCallDate,
                NextCallTime = item.NextCallTime,
                InterviewFeedbackRating = item.InterviewFeedbackRating,
                PlacementFeedbackRating = item.PlacementFeedbackRating,
                SourceName1 = item.SourceName1,
                SourceName2 = item.SourceName2,
                SourceTableId = item.SourceTableId == null
                                       ? null
                                       : ((DramevioTableId?)item.SourceTableId),
                PrimaryQualifiedDate = item.PrimaryQualifiedDate,
                IsCommunicationsLoaded = true,
                RowNumber = item.RowNumber,
                FilteredCount = item.FilteredCount,
                AccessUserGroupId = item.AccessUserGroupId,
                WillWorkFromHome = item.WillWorkFromHome,
                WillWorkHybrid = item.WillWorkHybrid,
                WillWorkOnSite = item.WillWorkOnSite,
                Communications = item.CommunicationData.MapXmlData<Ixledor.Dramevio.Interfaces.Common.BusinessObjects.ICommunication>(),
            };
            // The object is returned as ISearchResultApplicant, so callers see only the members
            // that interface exposes even though the concrete type is SearchResultApplicant.
            return response;
        }
    }
}
