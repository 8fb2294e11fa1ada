/*
 * Turns one flat select DTO row for a job linked to a record group into a RecordGroupLinkJob
 * business object. The only override, CreateBusinessObject, builds a new object and copies the DTO
 * fields onto it one for one. Numeric codes are converted into library enums along the way, and
 * the loose image fields are regrouped into a nested image-permission object. No state is kept
 * between calls, so each call returns a fresh instance that shares nothing with earlier results.
 */
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// The adaptor declares no fields; the generic arguments tie it to the job interface on the
    /// business side and the select DTO on the data side.
    /// </summary>
    public class RecordGroupLinkJobAdaptor : Ixledor.Common.Adaptors.BaseAdaptor<Interfaces.RecordGroups.BusinessObjects.IRecordGroupLinkJob, IRecordGroupLinkJobSelectDto>
    {
        #region IAdaptor<IRecordGroupLinkJob,IRecordGroupLinkJobSelectDto> Members

        /// <summary>
        /// item is read without a null check, so a null argument throws NullReferenceException on
        /// the first property access; the result is returned through the interface type.
        /// </summary>
        public override Interfaces.RecordGroups.BusinessObjects.IRecordGroupLinkJob CreateBusinessObject(IRecordGroupLinkJobSelectDto item)
        {
            // The initializer fills the link identity (group, table, record, flag) and the company
            // and contact fields; every other property is set by the statements that follow, and
            // each property is assigned exactly once in this method. TableId and Flag are cast
            // straight to enums, and enum casts do not validate, so a number with no named member
            // passes through as an unnamed enum value.
            BusinessObjects.RecordGroupLinkJob businessObject = new BusinessObjects.RecordGroupLinkJob()
            {
                RecordGroupId = item.RecordGroupId,
                TableId = (Ixledor.Dramevio.Lib.Common.DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                Flag = (Ixledor.Dramevio.Lib.Common.SearchResultStatus)item.Flag,
                CompanyId = item.CompanyId,
                Probability = item.Probability,
                CompanyName = item.CompanyName,
                CompanyContactId = item.CompanyContactId,
                ContactTitle = item.ContactTitle,
                ContactFirstName = item.ContactFirstName,
                ContactMiddleName = item.ContactMiddleName,
                ContactLastName = item.ContactLastName
            };

            businessObject.AccessUserGroupId = item.AccessUserGroupId;
            businessObject.WorkingForCompanyContactId = item.WorkingForCompanyContactId;
            businessObject.WorkingForContactTitle = item.WorkingForContactTitle;
            businessObject.WorkingForContactFirstName = item.WorkingForContactFirstName;
            businessObject.WorkingForContactMiddleName = item.WorkingForContactMiddleName;
            businessObject.WorkingForContactLastName = item.WorkingForContactLastName;
            businessObject.InvoiceCompanyContactId = item.InvoiceCompanyContactId;
            businessObject.JobReasonListItemId = item.JobReasonListItemId;
            businessObject.CategoryListItemId = item.CategoryListItemId;
            businessObject.CostCentreId = item.CostCentreId;
            businessObject.BrandUserGroupId = item.BrandUserGroupId;
            businessObject.StartDate = item.StartDate;
            businessObject.EndDate = item.EndDate;
            businessObject.ClosedDate = item.ClosedDate;
            businessObject.IsOpen = item.IsOpen;
            businessObject.JobTitle = item.JobTitle;
            businessObject.StatusListItemId = item.StatusListItemId;
            businessObject.StatusName = item.StatusName;
            businessObject.StatusColour = item.StatusColour;
            businessObject.JobReference = item.JobReference;
            businessObject.CustomerReference = item.CustomerReference;
            businessObject.NumberRequired = item.NumberRequired;
            businessObject.CvSubmissionCount = item.CvSubmissionCount;
            businessObject.InterviewCount = item.InterviewCount;
            businessObject.JobOfferCount = item.JobOfferCount;
            businessObject.PlacementCount = item.PlacementCount;
            businessObject.PaymentCurrency = item.PaymentCurrency;
            businessObject.PaymentCurrencyCode = item.PaymentCurrencyCode;
            businessObject.PaymentCurrencyId = item.PaymentCurrencyId;
            businessObject.CurrentPayment = item.CurrentPayment;
            businessObject.UpperPayment = item.UpperPayment;
            // Going through int carries the numeric value across, so the DTO and
            // ChargePaymentInterval must number their members alike; a DTO value of 2 becomes
            // whichever ChargePaymentInterval member is numbered 2.
            businessObject.PaymentInterval = (Ixledor.Dramevio.Lib.Placements.ChargePaymentInterval)(int)item.PaymentInterval;
            businessObject.ChargeCurrency = item.ChargeCurrency;
            businessObject.ChargeCurrencyCode = item.ChargeCurrencyCode;
            businessObject.ChargeCurrencyId = item.ChargeCurrencyId;
            businessObject.CurrentCharge = item.CurrentCharge;
            // ChargeInterval reuses the ChargePaymentInterval enum and the same numeric mapping as
            // PaymentInterval.
            businessObject.ChargeInterval = (Ixledor.Dramevio.Lib.Placements.ChargePaymentInterval)(int)item.ChargeInterval;
            businessObject.EstimatedRoleValue = item.EstimatedRoleValue;
            businessObject.EstimatedValueCurrency = item.EstimatedValueCurrency;
            businessObject.EstimatedValueCurrencyCode = item.EstimatedValueCurrencyCode;
            businessObject.EstimatedValueCurrencyId = item.EstimatedValueCurrencyId;
            businessObject.WorkLocation = item.WorkLocation;
            businessObject.WorkingDetails = item.WorkingDetails;
            businessObject.ExpiryDate = item.ExpiryDate;
            businessObject.MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend;
            businessObject.CvSendDeadlineDateTime = item.CvSendDeadlineDateTime;
            businessObject.CvSendExpiryAlertSentDateTime = item.CvSendExpiryAlertSentDateTime;
            businessObject.IsHotJob = item.IsHotJob;
            // WorkType, CheckInOption and JobType below follow the same pattern of casting through
            // int into library enums, with no null guard.
            businessObject.WorkType = (Ixledor.Dramevio.Lib.Jobs.WorkType)(int)item.WorkType;
            businessObject.CheckInOption = (Ixledor.Dramevio.Lib.Placements.PlacementCheckInOption)(int)item.CheckInOption;
            businessObject.PoNumberRequired = item.PoNumberRequired;
            businessObject.JobType = (Ixledor.Dramevio.Lib.Jobs.JobType)(int)item.JobType;
            businessObject.PrePlacementCharges = item.PrePlacementCharges;
            businessObject.LeadId = item.LeadId;
            businessObject.PurchaseOrderNumber = item.PurchaseOrderNumber;
            businessObject.JobProjectId = item.JobProjectId;
            businessObject.YearsExperience = item.YearsExperience;
            businessObject.CountryId = item.CountryId;
            businessObject.ReferenceMonths = item.ReferenceMonths;
            businessObject.ReferenceNumber = item.ReferenceNumber;
            businessObject.JobFunctionName = item.JobFunctionName;
            // The null check keeps a missing sector as null, because casting a null nullable value
            // to int throws InvalidOperationException.
            businessObject.BusinessSector = item.BusinessSector == null ? null : (Ixledor.Dramevio.Lib.Common.BusinessSector)(int)item.BusinessSector;
            businessObject.IndustryName = item.IndustryName;
            // Unlike BusinessSector, this value is cast with no null guard, so it is always turned
            // into a BusinessType.
            businessObject.BusinessType = (Ixledor.Dramevio.Lib.Common.BusinessType)(int)item.BusinessType;
            businessObject.BusinessTypeName = item.BusinessTypeName;
            businessObject.AssignedOn = item.AssignedOn;
            businessObject.AssignedUserFirstName = item.AssignedUserFirstName;
            businessObject.AssignedUserLastName = item.AssignedUserLastName;
            businessObject.PrimaryAddressId = item.PrimaryAddressId;
            businessObject.PrimaryLocation = item.PrimaryLocation;
            businessObject.PrimaryAddress = item.PrimaryAddress;
            businessObject.PrimaryPostCode = item.PrimaryPostCode;
            businessObject.PrimaryGeoLocationId = item.PrimaryGeoLocationId;
            businessObject.PrimaryAddressName = item.PrimaryAddressName;
            // The address type uses the same null-preserving guard as BusinessSector.
            businessObject.PrimaryAddressType = item.PrimaryAddressType == null ? null : (Ixledor.Dramevio.Lib.Common.AddressType)(int)item.PrimaryAddressType;
            businessObject.BaseType = (Ixledor.Dramevio.Lib.Common.JobPlacementBaseType)(int)item.BaseType;
            // WorkCapacity is cast directly, without the intermediate int step used by the
            // neighbouring enums.
            businessObject.WorkCapacity = (Ixledor.Dramevio.Lib.Common.WorkCapacity)item.WorkCapacity;
            // A null arrangement stays null through the same guard; any other value is mapped by
            // its number.
            businessObject.WorkLocationArrangement = item.WorkLocationArrangement == null ? null : (Ixledor.Dramevio.Lib.Common.WorkLocationArrangement)(int)item.WorkLocationArrangement;
            // The flat Image* fields are regrouped into a new RecordImage wrapped in a new
            // RecordImagePermissionGroup. The group and the image object are therefore never null,
            // even when every image field in the row is empty. Only ImageTableId needs a guard,
            // and a null value there stays null.
            businessObject.RecordImagePermissionGroup = new Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup()
            {
                RecordImage = new Ixledor.Dramevio.Lib.Common.RecordImage()
                {
                    ImageDateTime = item.ImageDateTime,
                    ImageDocumentFileId = item.ImageDocumentFileId,
                    ImageDocumentId = item.ImageDocumentId,
                    ImageRecordId = item.ImageRecordId,
                    ImageTableId = item.ImageTableId == null ? null : (Ixledor.Dramevio.Lib.Common.DramevioTableId)(int)item.ImageTableId,
                },
                ImagePermissionGroupId = item.ImagePermissionGroupId
            };
            // RowNumber, RecordCount and LastAccessDateTime are copied unchanged from the same DTO
            // row as the job data.
            businessObject.RowNumber = item.RowNumber;
            businessObject.RecordCount = item.RecordCount;
            businessObject.LastAccessDateTime = item.LastAccessDateTime;
            // The caller receives the concrete instance built here, typed as the interface.
            return businessObject;
        }

        #endregion
    }
}
