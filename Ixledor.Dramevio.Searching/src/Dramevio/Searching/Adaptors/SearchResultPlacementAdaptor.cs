/*
 * Turns one placement row from a global search, delivered as an ISearchResultPlacementSelectDto,
 * into an ISearchResultPlacement business object. SearchResultPlacementAdaptor plugs this
 * conversion into BaseAdaptor by overriding CreateBusinessObject. That method builds a
 * SearchResultPlacement in one object initializer, then adds trade details parsed from XML data
 * carried on the DTO. Most values are copied across unchanged, and numeric codes are cast to
 * library enums. Groups of flat columns are folded into nested objects for estimated value, record
 * image and record source, and a few values are fixed or defaulted instead of being read from the
 * DTO.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Searching.Adaptors
{
    /// <summary>
    /// Binds the search DTO type to the business interface for BaseAdaptor. Only
    /// CreateBusinessObject is overridden here, so the rest of the adaptor's behavior comes from
    /// the base class.
    /// </summary>
    public class SearchResultPlacementAdaptor : BaseAdaptor<ISearchResultPlacement, ISearchResultPlacementSelectDto>
    {
        /// <summary>
        /// Creates a new object on each call and shares no state, so results do not depend on call
        /// order. The DTO is read without a null check, so item must not be null; a null item
        /// throws at the first property read. Enum fields are filled by plain casts, which never
        /// validate: a number with no matching enum member passes through as an undefined enum
        /// value instead of raising an error.
        /// </summary>
        public override ISearchResultPlacement CreateBusinessObject(ISearchResultPlacementSelectDto item)
        {
            // Several values are reshaped rather than copied. EstimatedValue lands both on the
            // object and inside PlacementValueData, next to OriginalEstimatedValue and
            // RefundValue. BusinessSector, BusinessType, WorkLocationArrangement, ImageTableId and
            // SourceTableId are null-checked, so a missing value stays null and only a present one
            // is cast. AvailabilityType is always AfterNotificationPeriod and NextAvailableDate is
            // always null, whatever the DTO holds. Rank falls back to int.MinValue when absent, so
            // a null rank becomes -2147483648 while a rank of 5 stays 5. The DTO's Id becomes
            // SearchRecordId, kept apart from the RecordId and TableId values.
            var searchResultPlacement = new SearchResultPlacement
            {
                // Interface properties
                RecordType = (Lib.Common.PlacementSource)item.RecordType,
                WorkType = (Lib.Jobs.WorkType)item.WorkType,
                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                CompanyContactId = item.CompanyContactId,
                ContactTitle = item.ContactTitle,
                ContactFirstName = item.ContactFirstName,
                ContactMiddleName = item.ContactMiddleName,
                ContactLastName = item.ContactLastName,
                ContactDefaultEmail = item.ContactDefaultEmail,
                ContactDefaultTelephone = item.ContactDefaultTelephone,
                FilledByUserId = item.FilledByUserId,
                PersonId = item.PersonId,
                JobId = item.JobId,
                JobTitle = item.JobTitle,
                JobType = (Lib.Jobs.JobType)item.JobType,
                IsCompleted = item.IsCompleted,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                WorkingForContactTitle = item.WorkingForContactTitle,
                WorkingForContactFirstName = item.WorkingForContactFirstName,
                WorkingForContactMiddleName = item.WorkingForContactMiddleName,
                WorkingForContactLastName = item.WorkingForContactLastName,
                WorkingForCompanyDepartmentName = item.WorkingForCompanyDepartmentName,
                DepartmentUserGroupId = item.DepartmentUserGroupId,
                DepartmentUserGroupName = item.DepartmentUserGroupName,
                CompanyDepartmentName = item.CompanyDepartmentName,
                DivisionUserGroupId = item.DivisionUserGroupId,
                DivisionUserGroupName = item.DivisionUserGroupName,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                StartTime = item.StartTime,
                EndTime = item.EndTime,
                LastTimesheetDate = item.LastTimesheetDate,
                LocationName = item.LocationName,
                CostCentreId = item.CostCentreId,
                CostCentreName = item.CostCentreName,
                UmbrellaCompanyId = item.UmbrellaCompanyId,
                UmbrellaCompanyName = item.UmbrellaCompanyName,
                PersonTitle = item.PersonTitle,
                PersonFirstName = item.PersonFirstName,
                PersonMiddleName = item.PersonMiddleName,
                PersonLastName = item.PersonLastName,
                PersonStatusColour = item.PersonStatusColour,
                DefaultTelephone = item.DefaultTelephone,
                DefaultEmail = item.DefaultEmail,
                JobStatusListItemId = item.JobStatusListItemId,
                JobStatusName = item.JobStatusName,
                JobStatusColour = item.JobStatusColour,
                JobReference = item.JobReference,
                CustomerReference = item.CustomerReference,
                JobFunctionName = item.JobFunctionName,
                CurrentPayment = item.CurrentPayment,
                PaymentInterval = (Lib.Placements.ChargePaymentInterval)item.PaymentInterval,
                PaymentCurrency = item.PaymentCurrency,
                PaymentCurrencyCode = item.PaymentCurrencyCode,
                PaymentCurrencyId = item.PaymentCurrencyId,
                CurrentCharge = item.CurrentCharge,
                ChargeInterval = (Lib.Placements.ChargePaymentInterval)item.ChargeInterval,
                ChargeCurrency = item.ChargeCurrency,
                ChargeCurrencyCode = item.ChargeCurrencyCode,
                ChargeCurrencyId = item.ChargeCurrencyId,
                EstimatedValue = item.EstimatedValue,

                // Additional properties
                PlacementValueData = new Dramevio.BusinessObjects.EstimatedValueData
                {
                    EstimatedValue = item.EstimatedValue,
                    OriginalEstimatedValue = item.OriginalEstimatedValue,
                    RefundValue = item.RefundValue
                },
                EstimatedValueCurrency = item.EstimatedValueCurrency,
                EstimatedValueCurrencyCode = item.EstimatedValueCurrencyCode,
                EstimatedValueCurrencyId = item.EstimatedValueCurrencyId,
                CareerLevelName = item.CareerLevelName,
                JobReasonName = item.JobReasonName,
                PlacementReasonName = item.PlacementReasonName,
                PrimaryAddress = item.PrimaryAddress,
                PrimaryPostCode = item.PrimaryPostCode,
                InvoiceContactTitle = item.InvoiceContactTitle,
                InvoiceContactFirstName = item.InvoiceContactFirstName,
                InvoiceContactMiddleName = item.InvoiceContactMiddleName,
                InvoiceContactLastName = item.InvoiceContactLastName,
                InvoiceAddress = item.InvoiceAddress,
                InvoicePostCode = item.InvoicePostCode,
                BusinessSector = item.BusinessSector != null ? (Lib.Common.BusinessSector?) item.BusinessSector : null,
                IndustryName = item.IndustryName,
                BusinessType =  item.BusinessType != null ? (Lib.Common.BusinessType?) item.BusinessType : null,
                BusinessTypeName = item.BusinessTypeName,
                NoticePeriod = item.NoticePeriod,
                NoticeInterval = (Lib.People.NoticeType)item.NoticeInterval,
                AvailabilityType = Lib.People.AvailabilityType.AfterNotificationPeriod,
                NextAvailableDate = null,
                TermsStatusName = item.TermsStatusName,
                TermsStatusColour = item.TermsStatusColour,
                TermsAgreedDateTime = item.TermsAgreedDateTime,
                TermsStatus = (Lib.Common.BusinessTermsStatus?)item.TermsStatus,
                PurchaseOrderNumber = item.PurchaseOrderNumber,
                EmploymentType = item.EmploymentType,
                EmploymentTypeListItemId = item.EmploymentTypeListItemId,
                SplitFeeCount = item.SplitFeeCount,
                IsActive = item.IsActive,
                FilledByUserFirstName = item.FilledByUserFirstName,
                FilledByUserLastName = item.FilledByUserLastName,
                PlacementValue = item.PlacementValue,
                WorkCapacity = (Lib.Common.WorkCapacity)item.WorkCapacity,
                WorkLocationArrangement = item.WorkLocationArrangement != null ? (Lib.Common.WorkLocationArrangement?)item.WorkLocationArrangement : null,
                BaseType = (Lib.Common.JobPlacementBaseType)item.BaseType,
                RecordImagePermissionGroup = new Lib.Common.RecordImagePermissionGroup
                {
                    RecordImage = new Lib.Common.RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId != null ? (Lib.Common.DramevioTableId?)item.ImageTableId : null
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },
                RecordSource = new Dramevio.BusinessObjects.RecordSourceItem
                {
                    SourceTableId = item.SourceTableId != null ? (Lib.Common.DramevioTableId?)item.SourceTableId : null,
                    SourceRecordId = item.SourceRecordId,
                    MediaName = item.MediaName,
                    MediaChannelName = item.MediaChannelName,
                    SourcePersonFirstName = item.SourcePersonFirstName,
                    SourcePersonLastName = item.SourcePersonLastName
                },
                PlacementCurrentStatus = (Lib.Common.PlacementCalculatedStatus)item.PlacementCurrentStatus,
                Rank = item.Rank != null ? item.Rank.Value : int.MinValue,
                SearchStatus = (Lib.Common.SearchResultStatus)item.SearchStatus,
                SearchRecordId = item.Id,
                TableId = item.TableId,
                RecordId = item.RecordId,
                Distance = item.Distance,
                Latitude = item.Latitude,
                Longitude = item.Longitude,
                RowNumber = item.RowNumber,
                FilteredCount = item.FilteredCount,
                AccessUserGroupId = item.AccessUserGroupId
            };
            ((ISearchResultPlacement)searchResultPlacement).PlacementTradeDetails =
                    XmlDataHelper.MapXmlFirstData<IPlacementTradeDetails>(item.TradeDetailsData);
            // PlacementTradeDetails is assigned after the initializer through a cast to
            // ISearchResultPlacement. The cast reaches the property as the interface declares it,
            // which an object initializer on SearchResultPlacement could not do if the property is
            // implemented only through the interface. Its value is whatever
            // XmlDataHelper.MapXmlFirstData produces from the DTO's TradeDetailsData for
            // IPlacementTradeDetails. The caller receives the fully built object, typed as the
            // interface.
            return searchResultPlacement;
        }
    }
}
