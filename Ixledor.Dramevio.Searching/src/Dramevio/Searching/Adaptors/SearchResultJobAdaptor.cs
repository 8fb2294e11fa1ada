/*
 * Converts one job row from a global search result, supplied as ISearchResultJobSelectDto, into a
 * SearchResultJob. CreateBusinessObject copies the company, contact, working-for, pay, charge,
 * estimated-value, address, invoice, owner and terms columns across. It casts numeric codes to
 * library enums and nests the image columns in a new RecordImagePermissionGroup. Nullable enum
 * columns keep null rather than falling back to a default member. Unlike the contact adaptor there
 * is no XML step, so the object is complete once the initializer finishes.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
using Ixledor.Dramevio.Searching.BusinessObjects;

namespace Ixledor.Dramevio.Searching.Adaptors
{
    /// <summary>
    /// Pairs the job result interface with its select DTO through BaseAdaptor and declares no
    /// fields. The only override is CreateBusinessObject, so any change to how job rows become
    /// business objects belongs in that method.
    /// </summary>
    public class SearchResultJobAdaptor
        : BaseAdaptor<ISearchResultJob, ISearchResultJobSelectDto>
    {
        /// <summary>
        /// Returns a new SearchResultJob per call, reading every value from item; a null item
        /// throws NullReferenceException on the first read. The DTO's Id lands in SearchRecordId,
        /// while RecordId and TableId come from their own columns, so a caller can tell the search
        /// row apart from the job record it refers to. RowNumber and FilteredCount are copied
        /// straight through with no arithmetic or paging logic applied here.
        /// </summary>
        public override ISearchResultJob CreateBusinessObject( ISearchResultJobSelectDto item )
        {
            // Payment, charge and estimated value each bring their own currency name, code and id,
            // copied independently with no cross-check, so a row may carry different currencies
            // for pay and charge. PaymentInterval and ChargeInterval share the
            // ChargePaymentInterval enum. WorkLocationArrangement, PrimaryAddressType, TermsStatus
            // and ImageTableId are nullable: null stays null, and a value such as 1 becomes the
            // member with value 1. Plain casts do not validate, so an undefined code still
            // produces an enum holding that number. The image group is created even when every
            // image column is null.
            return new SearchResultJob
            {
                WorkType = (Ixledor.Dramevio.Lib.Jobs.WorkType)item.WorkType,
                WorkCapacity = (Ixledor.Dramevio.Lib.Common.WorkCapacity)item.WorkCapacity,
                WorkLocationArrangement = item.WorkLocationArrangement == null 
                    ? null
                    : (Ixledor.Dramevio.Lib.Common.WorkLocationArrangement?)item.WorkLocationArrangement.GetValueOrDefault(),
                CompanyId = item.CompanyId,
                CompanyName = item.CompanyName,
                CompanyContactId = item.CompanyContactId,
                ContactTitle = item.ContactTitle,
                ContactFirstName = item.ContactFirstName,
                ContactMiddleName = item.ContactMiddleName,
                ContactLastName = item.ContactLastName,
                DefaultTelephone = item.DefaultTelephone,
                DefaultEmail = item.DefaultEmail,
                DefaultUrl = item.DefaultUrl,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                WorkingForContactTitle = item.WorkingForContactTitle,
                WorkingForContactFirstName = item.WorkingForContactFirstName,
                WorkingForContactMiddleName = item.WorkingForContactMiddleName,
                WorkingForContactLastName = item.WorkingForContactLastName,
                WorkingForCompanyDepartmentId = item.WorkingForCompanyDepartmentId,
                WorkingForCompanyDepartmentName = item.WorkingForCompanyDepartmentName,
                BrandUserGroupId = item.BrandUserGroupId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                ClosedDate = item.ClosedDate,
                IsOpen = item.IsOpen,
                JobTitle = item.JobTitle,
                StatusListItemId = item.StatusListItemId,
                StatusName = item.StatusName,
                CompanyStatusColour = item.CompanyStatusColour,
                JobReference = item.JobReference,
                CustomerReference = item.CustomerReference,
                NumberRequired = item.NumberRequired,
                CvSubmissionCount = item.CvSubmissionCount,
                InterviewCount = item.InterviewCount,
                JobOfferCount = item.JobOfferCount,
                PlacementCount = item.PlacementCount,
                WorkLocation = item.WorkLocation,
                JobType = (Ixledor.Dramevio.Lib.Jobs.JobType)item.JobType,
                PrePlacementCharges = item.PrePlacementCharges,
                IsHotJob = item.IsHotJob,
                CurrentPayment = item.CurrentPayment,
                PaymentInterval = (Ixledor.Dramevio.Lib.Placements.ChargePaymentInterval)item.PaymentInterval,
                PaymentCurrency = item.PaymentCurrency,
                PaymentCurrencyCode = item.PaymentCurrencyCode,
                PaymentCurrencyId = item.PaymentCurrencyId,
                UpperPayment = item.UpperPayment,
                CurrentCharge = item.CurrentCharge,
                ChargeInterval = (Ixledor.Dramevio.Lib.Placements.ChargePaymentInterval)item.ChargeInterval,
                ChargeCurrency = item.ChargeCurrency,
                ChargeCurrencyCode = item.ChargeCurrencyCode,
                ChargeCurrencyId = item.ChargeCurrencyId,
                EstimatedRoleValue = item.EstimatedRoleValue,
                EstimatedValueCurrency = item.EstimatedValueCurrency,
                EstimatedValueCurrencyCode = item.EstimatedValueCurrencyCode,
                EstimatedValueCurrencyId = item.EstimatedValueCurrencyId,
                CategoryListItemId = item.CategoryListItemId,
                CategoryName = item.CategoryName,
                CategoryColour = item.CategoryColour,
                JobReasonName = item.JobReasonName,
                ExpiryDate = item.ExpiryDate,
                Probability = item.Probability,
                JobFunctionName = item.JobFunctionName,
                CareerLevelName = item.CareerLevelName,
                PrimaryLocation = item.PrimaryLocation,
                PrimaryAddress = item.PrimaryAddress,
                PrimaryPostCode = item.PrimaryPostCode,
                PrimaryAddressId = item.PrimaryAddressId,
                PrimaryGeoLocationId = item.PrimaryGeoLocationId,
                PrimaryAddressName = item.PrimaryAddressName,
                PrimaryAddressType = item.PrimaryAddressType == null 
                    ? null
                    : (Ixledor.Dramevio.Lib.Common.AddressType?)item.PrimaryAddressType.GetValueOrDefault(),
                InvoiceContactTitle = item.InvoiceContactTitle,
                InvoiceContactFirstName = item.InvoiceContactFirstName,
                InvoiceContactMiddleName = item.InvoiceContactMiddleName,
                InvoiceContactLastName = item.InvoiceContactLastName,
                InvoiceAddress = item.InvoiceAddress,
                InvoicePostCode = item.InvoicePostCode,
                BusinessSector = (Ixledor.Dramevio.Lib.Common.BusinessSector)item.BusinessSector,
                IndustryName = item.IndustryName,
                BusinessType = (Ixledor.Dramevio.Lib.Common.BusinessType)item.BusinessType,
                BusinessTypeName = item.BusinessTypeName,
                OwnerFirstName = item.OwnerFirstName,
                OwnerLastName = item.OwnerLastName,
                TermsStatusName = item.TermsStatusName,
                TermsStatusColour = item.TermsStatusColour,
                TermsAgreedDateTime = item.TermsAgreedDateTime,
                TermsStatus = item.TermsStatus == null 
                    ? null
                    : (Ixledor.Dramevio.Lib.Common.BusinessTermsStatus?)item.TermsStatus.GetValueOrDefault(),
                PurchaseOrderNumber = item.PurchaseOrderNumber,
                BaseType = (Ixledor.Dramevio.Lib.Common.JobPlacementBaseType)item.BaseType,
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
                Rank = item.Rank,
                SearchStatus = (Ixledor.Dramevio.Lib.Common.SearchResultStatus)item.SearchStatus,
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
        }
    }
}
