/*
 * Converts job records between the three shapes the workspace layer uses: a wide read row with
 * view-only display data, a narrower write DTO, and the Job business object. CreateBusinessObject
 * builds a fully populated Job from a read row, including names, counts and flags, and also parses
 * the embedded XML and JSON payloads. CreateBusinessObjectFromDto and CreateDataTransferObject
 * carry only the editable, stored columns in each direction. Numeric codes in the DTOs become
 * enums on the way in and are cast back to numbers on the way out. The class keeps no state, so
 * each call depends only on its argument.
 */
namespace Ixledor.Dramevio.Adaptors
{
    using Common.Adaptors;
    using Common.DataProxies;
    using Common.Lib.Infrastructure.Serialisers;
    using Dramevio.BusinessObjects;
    using Dramevio.DataTransferObjects;
    using Dramevio.Interfaces.Common.BusinessObjects;
    using Dramevio.Interfaces.Common.DataTransferObjects;
    using Dramevio.Interfaces.Jobs.BusinessObjects;
    using Dramevio.Interfaces.Jobs.DataTransferObjects;
    using Dramevio.Lib.Common;
    using System;
    using System.Linq;

    /// <summary>
    /// The three type arguments tie the base adaptor to jobs: IJob is the business object,
    /// IJobSelectDto is the read row, and IJobDto is the write record. Each method here overrides
    /// one mapping direction for the base class.
    /// </summary>
    public class JobAdaptor : CommonWorkspaceAdaptor<IJob, IJobSelectDto, IJobDto>
    {
        /// <summary>
        /// Map the data transfer object to a business object.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override IJob CreateBusinessObject(IJobSelectDto item)
        {
            // Most members are copied one to one. Numeric codes are cast to enums, and C# casts do
            // not check that a value is defined, so an unknown code is kept as an undefined enum
            // value instead of throwing. For the nullable casts, such as StatusSystemType,
            // ImageTableId, BusinessSector and ComplianceTriggerLevel, a null in the row stays
            // null. The image fields are wrapped in a RecordImage inside a
            // RecordImagePermissionGroup, so there is always a group object even when every image
            // field is null. IsCommunicationsLoaded is set to true unconditionally because the
            // communications arrive in the same row. Addresses uses ?. so that a null result from
            // MapXmlData stays null and is not passed to ToList.
            var result = new Job
                             {
                                 CompanyId = item.CompanyId,
                                 CompanyContactId = item.CompanyContactId,
                                 OwnerUserId = item.OwnerUserId,
                                 AccessUserGroupId = item.AccessUserGroupId,
                                 WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                                 InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                                 JobReasonListItemId = item.JobReasonListItemId,
                                 CostCentreId = item.CostCentreId,
                                 CostCentreName = item.CostCentreName,
                                 BrandUserGroupId = item.BrandUserGroupId,
                                 StartDate = item.StartDate,
                                 EndDate = item.EndDate,
                                 ClosedDate = item.ClosedDate,
                                 IsOpen = item.IsOpen,
                                 JobTitle = item.JobTitle,
                                 StatusListItemId = item.StatusListItemId,
                                 JobReference = item.JobReference,
                                 CustomerReference = item.CustomerReference,
                                 NumberRequired = item.NumberRequired,
                                 WorkingDetails = item.WorkingDetails,
                                 ExpiryDate = item.ExpiryDate,
                                 MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend,
                                 CvSendDeadlineDateTime = item.CvSendDeadlineDateTime,
                                 CvSendExpiryAlertSentDateTime = item.CvSendExpiryAlertSentDateTime,
                                 IsHotJob = item.IsHotJob,
                                 WorkType = (Lib.Jobs.WorkType)item.WorkType,
                                 CheckInOption = (Lib.Placements.PlacementCheckInOption)item.CheckInOption,
                                 PoNumberRequired = item.PoNumberRequired,
                                 LeadId = item.LeadId,
                                 LeadName = item.LeadName,
                                 PurchaseOrderNumber = item.PurchaseOrderNumber,
                                 YearsExperience = item.YearsExperience,
                                 CountryId = item.CountryId,
                                 CountryName = item.CountryName,
                                 ReferenceMonths = item.ReferenceMonths,
                                 ReferenceNumber = item.ReferenceNumber,
                                 FilledByCompanyName = item.FilledByCompanyName,
                                 FilledByCompanyContactTitle = item.FilledByCompanyContactTitle,
                                 FilledByCompanyContactFirstName = item.FilledByCompanyContactFirstName,
                                 FilledByCompanyContactMiddleName = item.FilledByCompanyContactMiddleName,
                                 FilledByCompanyContactLastName = item.FilledByCompanyContactLastName,
                                 CompanyName = item.CompanyName,
                                 CompanyStatusColour = item.CompanyStatusColour,
                                 ContactTitle = item.ContactTitle,
                                 ContactFirstName = item.ContactFirstName,
                                 ContactMiddleName = item.ContactMiddleName,
                                 ContactLastName = item.ContactLastName,
                                 ContactJobTitle = item.ContactJobTitle,
                                 DefaultTelephone = item.DefaultTelephone,
                                 DefaultEmail = item.DefaultEmail,
                                 CurrentPayment = item.CurrentPayment,
                                 UpperPayment = item.UpperPayment,
                                 CurrentCharge = item.CurrentCharge,
                                 UpperCharge = item.UpperCharge,
                                 PaymentInterval = (Lib.Placements.ChargePaymentInterval)item.PaymentInterval,
                                 ChargeInterval = (Lib.Placements.ChargePaymentInterval)item.ChargeInterval,
                                 PaymentCurrencyId = item.PaymentCurrencyId,
                                 ChargeCurrencyId = item.ChargeCurrencyId,
                                 PaymentCurrency = item.PaymentCurrency,
                                 ChargeCurrency = item.ChargeCurrency,
                                 ValueCurrency = item.ValueCurrency,
                                 ValueCurrencyId = item.ValueCurrencyId,
                                 WorkingForContactTitle = item.WorkingForContactTitle,
                                 WorkingForContactFirstName = item.WorkingForContactFirstName,
                                 WorkingForContactMiddleName = item.WorkingForContactMiddleName,
                                 WorkingForContactLastName = item.WorkingForContactLastName,
                                 WorkingForCompanyDepartmentName = item.WorkingForCompanyDepartmentName,
                                 InvoiceCompanyAddressId = item.InvoiceCompanyAddressId,
                                 InvoiceAddress = item.InvoiceAddress,
                                 InvoiceAddressName = item.InvoiceAddressName,
                                 InvoicePostCode = item.InvoicePostCode,
                                 InvoiceLocation = item.InvoiceLocation,
                                 PrimaryLocation = item.PrimaryLocation,
                                 PrimaryAddressId = item.PrimaryAddressId,
                                 PrimaryAddress = item.PrimaryAddress,
                                 PrimaryPostCode = item.PrimaryPostCode,
                                 PrimaryAddressName = item.PrimaryAddressName,
                                 PrimaryAddressType = item.PrimaryAddressType == null ? null : (AddressType?)item.PrimaryAddressType.Value,
                                 PrimaryGeoLocationId = item.PrimaryGeoLocationId,
                                 WorkLocation = item.WorkLocation,
                                 InvoiceContactTitle = item.InvoiceContactTitle,
                                 InvoiceContactFirstName = item.InvoiceContactFirstName,
                                 InvoiceContactMiddleName = item.InvoiceContactMiddleName,
                                 InvoiceContactLastName = item.InvoiceContactLastName,

                                 // CommonDataTransferObject store for view properties.
                                 CreatedUserFirstName = item.CreatedUserFirstName,
                                 CreatedUserLastName = item.CreatedUserLastName,
                                 ModifiedUserFirstName = item.ModifiedUserFirstName,
                                 ModifiedUserLastName = item.ModifiedUserLastName,

                                 CategoryName = item.CategoryName,
                                 CategoryColour = item.CategoryColour,
                                 StatusName = item.StatusName,
                                 StatusColour = item.StatusColour,
                                 StatusSystemType = (JobStatus?)item.StatusSystemType,
                                 JobReasonName = item.JobReasonName,
                                 PlacementCount = item.PlacementCount,
                                 BrandUserGroupName = item.BrandUserGroupName,
                                 AccessUserGroupName = item.AccessUserGroupName,
                                 JobProjectId = item.JobProjectId,
                                 JobProjectName = item.JobProjectName,
                                 IsFixedTermContract = item.IsFixedTermContract,

                                 // Image properties are held in the RecordImagePermissionGroup subobject.
                                 RecordImagePermissionGroup = new RecordImagePermissionGroup
                                                                  {
                                                                      RecordImage = new RecordImage
                                                                                        {
                                                                                            ImageDateTime = item.ImageDateTime,
                                                                                            ImageDocumentFileId = item.ImageDocumentFileId,
                                                                                            ImageDocumentId = item.ImageDocumentId,
                                                                                            ImageRecordId = item.ImageRecordId,
                                                                                            ImageTableId = (DramevioTableId?)item.ImageTableId
                                                                                        },
                                                                      ImagePermissionGroupId = item.ImagePermissionGroupId
                                                                  },

                                 IsFavourite = item.IsFavourite,
                                 WorkCapacity = (WorkCapacity)item.WorkCapacity,
                                 HasBeenPostedToBroadbean = item.HasBeenPostedToBroadbean,
                                 HasBeenPostedToLogicMelon = item.HasBeenPostedToLogicMelon,
                                 CareerLevelListItemId = item.CareerLevelListItemId,
                                 CareerLevelName = item.CareerLevelName,
                                 JobFunctionListItemId = item.JobFunctionListItemId,
                                 JobFunctionName = item.JobFunctionName,
                                 OwnerFirstName = item.OwnerFirstName,
                                 OwnerLastName = item.OwnerLastName,
                                 BookingRateId = item.BookingRateId,
                                 UpperBookingRateId = item.UpperBookingRateId,
                                 IsNegotiable = item.IsNegotiable,
                                 AssigneeCount = item.AssigneeCount,
                                 LocationId = item.LocationId,
                                 JobType = (Lib.Jobs.JobType)item.JobType,
                                 LocationName = item.LocationName,
                                 Probability = item.Probability,
                                 PoNumberOption = (Lib.Companies.CompanyPoNumberOption)item.PoNumberOption,
                                 BusinessTypeName = item.BusinessTypeName,
                                 IndustryName = item.IndustryName,
                                 IncludeJobFunctionCompliance = item.IncludeJobFunctionCompliance,
                                 ComplianceTriggerLevel = (Lib.Jobs.PersonSubmissionLevelRecordType?)item.ComplianceTriggerLevel,

                                 HasComments = item.HasComments,
                                 HasAttachments = item.HasAttachments,
                                 HasRecordGroups = item.HasRecordGroups,
                                 HasKeywords = item.HasKeywords,
                                 HasRecordOwners = item.HasRecordOwners,
                                 HasUserFields = item.HasUserFields,
                                 HasApplied = item.HasApplied,
                                 HasShortlist = item.HasShortlist,
                                 HasSubmissions = item.HasSubmissions,
                                 HasInterviews = item.HasInterviews,
                                 HasJobOffers = item.HasJobOffers,
                                 HasPlacements = item.HasPlacements,

                                 AppliedCount = item.AppliedCount,
                                 ShortlistCount = item.ShortlistCount,
                                 LonglistCount = item.LonglistCount,
                                 CvSubmissionCount = item.CvSubmissionCount,
                                 MarketedCvConvertedCount = item.MarketedCvConvertedCount,
                                 InterviewCount = item.InterviewCount,
                                 JobOfferCount = item.JobOfferCount,
                                 PrePlacementCount = item.PrePlacementCount,
                                 HasSearchLinks = item.HasSearchLinks,

                                 EstimatedRoleValue = item.EstimatedRoleValue,

                                 WorkingForContactDefaultEmail = item.WorkingForContactDefaultEmail,
                                 BusinessSector = (BusinessSector?)item.BusinessSector,
                                 JobDescriptionCount = item.JobDescriptionCount,
                                 BaseType = (Lib.Common.JobPlacementBaseType)item.BaseType,
                                 RecruitmentProcess = item.RecruitmentProcess,
                                 DefaultChargeInterval = (Lib.Placements.ChargePaymentInterval)item.DefaultChargeInterval,
                                 TotalRows = item.TotalRows,
                                 RecordSourceId = item.RecordSourceId,
                                 RecordSourceName = item.RecordSourceName,
                                 SourceTableId = (DramevioTableId?)item.SourceTableId,
                                 AccountingEntityId = item.AccountingEntityId,
                                 PrePlacementCharges = item.PrePlacementCharges,
                                 InheritedAccessUserGroupId = item.InheritedAccessUserGroupId,
                                 WorkLocationArrangement = item.WorkLocationArrangement == null ? null : (WorkLocationArrangement?)item.WorkLocationArrangement.Value,
                                 Profile = item.Profile,
                                 ProfileHtml = item.ProfileHtml,
                                 Communications = XmlDataHelper.MapXmlData<ICommunication>(item.CommunicationData),
                                 IsCommunicationsLoaded = true,
                                 Addresses = XmlDataHelper.MapXmlData<IAddressLink>(item.AddressData)?.ToList(),
                                 WorkShifts = XmlDataHelper.MapXmlData<Interfaces.ShiftsAndRates.BusinessObjects.IWorkShift>(item.WorkShiftData)
                             };

            // AddressCount is set here, after the initializer, because it is derived from the
            // Addresses list the initializer has just built. If there is no address XML, or it
            // yields null, the count is zero rather than an exception.
            if (result.Addresses == null)
            {
                // A null list means no addresses were parsed, so zero is reported instead of
                // reading Count on null.
                result.AddressCount = 0;
            }
            else
            {
                // An invoicing address is left out of the count, but at most one is subtracted,
                // because the check only asks whether any invoicing entry exists. Example: three
                // addresses, one invoicing, gives 3 - 1 = 2. Three addresses, two invoicing, also
                // gives 3 - 1 = 2. Two addresses, none invoicing, gives 2.
                result.AddressCount = result.Addresses.Count - (result.Addresses.FirstOrDefault(obj => obj.IsInvoicing) != null ? 1 : 0);
            }

            // The configuration JSON is optional. When the row carries none, this step is skipped
            // and ConfigOptions keeps whatever value a new Job starts with.
            if (item.ConfigOptions != null)
            {
                // The JSON text is parsed into a JobConfigurationOptions instance and stored on
                // the job as a typed object, so callers never handle the raw string.
                result.ConfigOptions = JsonConvertHelper.Deserialise<JobConfigurationOptions>(item.ConfigOptions, false);
            }

            // The returned Job holds both stored and display-only values, so it suits reading and
            // listing. Saving it back goes through CreateDataTransferObject, which copies only the
            // stored subset.
            return result;
        }

        /// <summary>
        /// Map the data transfer object to a business object.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override IJob CreateBusinessObjectFromDto(IJobDto item)
        {
            // Only columns that the write record holds are copied here. Display-only members such
            // as company, contact and owner names, counts, Has flags, image data and parsed
            // collections are not set and keep the defaults of a new Job. IsOpen, CostCentreName
            // and the payment and charge amounts are also not read from this DTO. Enum-typed
            // members are restored from their stored numeric codes with unchecked casts, mirroring
            // the casts in CreateBusinessObject.
            var result = new Job
            {
                CompanyId = item.CompanyId,
                CompanyContactId = item.CompanyContactId,
                OwnerUserId = item.OwnerUserId,
                AccessUserGroupId = item.AccessUserGroupId,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                JobReasonListItemId = item.JobReasonListItemId,
                CostCentreId = item.CostCentreId,
                BrandUserGroupId = item.BrandUserGroupId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                ClosedDate = item.ClosedDate,
                JobTitle = item.JobTitle,
                StatusListItemId = item.StatusListItemId,
                JobReference = item.JobReference,
                CustomerReference = item.CustomerReference,
                NumberRequired = item.NumberRequired,
                WorkLocation = item.WorkLocation,
                WorkingDetails = item.WorkingDetails,
                ExpiryDate = item.ExpiryDate,
                MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend,
                CvSendDeadlineDateTime = item.CvSendDeadlineDateTime,
                CvSendExpiryAlertSentDateTime = item.CvSendExpiryAlertSentDateTime,
                IsHotJob = item.IsHotJob,
                WorkType = (Lib.Jobs.WorkType)item.WorkType,
                CheckInOption = (Lib.Placements.PlacementCheckInOption)item.CheckInOption,
                PoNumberRequired = item.PoNumberRequired,
                LeadId = item.LeadId,
                PurchaseOrderNumber = item.PurchaseOrderNumber,
                JobProjectId = item.JobProjectId,
                YearsExperience = item.YearsExperience,
                CountryId = item.CountryId,
                ReferenceMonths = item.ReferenceMonths,
                ReferenceNumber = item.ReferenceNumber,
                WorkCapacity = (WorkCapacity)item.WorkCapacity,
                CareerLevelListItemId = item.CareerLevelListItemId,
                JobFunctionListItemId = item.JobFunctionListItemId,
                IsNegotiable = item.IsNegotiable,
                LocationId = item.LocationId,
                JobType = (Lib.Jobs.JobType)item.JobType,
                Probability = item.Probability,
                PaymentCurrencyId = item.PaymentCurrencyId,
                ChargeCurrencyId = item.ChargeCurrencyId,
                DefaultChargeInterval = (Lib.Placements.ChargePaymentInterval)item.DefaultChargeInterval,
                AccountingEntityId = item.AccountingEntityId,
                Profile = item.Profile,
                ProfileHtml = item.ProfileHtml
            };
            // The result is meant as input for saving or validation, not for display, since none
            // of the joined view fields are present.
            return result;
        }

        /// <summary>
        /// Map the object to a data transfer object.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override IJobDto CreateDataTransferObject(IJob item)
        {
            // Maps the editable members of a Job back into the write record, in nearly the same
            // field set that CreateBusinessObjectFromDto reads. CompanyContactId is nullable on
            // the job but not on the DTO, so GetValueOrDefault turns a missing contact into the
            // default of the underlying type. For a numeric identifier that default is 0.
            // WorkType, CheckInOption, JobType and DefaultChargeInterval are narrowed to byte and
            // WorkCapacity to int, which are the numeric codes the other two methods cast back to
            // enums. All the view-only members, such as names, counts and flags, are left out
            // because the write record has no place for them.
            var result = new JobDto
            {
                CompanyId = item.CompanyId,
                CompanyContactId = item.CompanyContactId.GetValueOrDefault(),
                OwnerUserId = item.OwnerUserId,
                AccessUserGroupId = item.AccessUserGroupId,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                JobReasonListItemId = item.JobReasonListItemId,
                CostCentreId = item.CostCentreId,
                BrandUserGroupId = item.BrandUserGroupId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                ClosedDate = item.ClosedDate,
                JobTitle = item.JobTitle,
                StatusListItemId = item.StatusListItemId,
                JobReference = item.JobReference,
                CustomerReference = item.CustomerReference,
                NumberRequired = item.NumberRequired,
                WorkLocation = item.WorkLocation,
                WorkingDetails = item.WorkingDetails,
                ExpiryDate = item.ExpiryDate,
                MaximumNumberOfCvsToSend = item.MaximumNumberOfCvsToSend,
                CvSendDeadlineDateTime = item.CvSendDeadlineDateTime,
                CvSendExpiryAlertSentDateTime = item.CvSendExpiryAlertSentDateTime,
                IsHotJob = item.IsHotJob,
                WorkType = (byte)item.WorkType,
                CheckInOption = (byte)item.CheckInOption,
                PoNumberRequired = item.PoNumberRequired,
                LeadId = item.LeadId,
                PurchaseOrderNumber = item.PurchaseOrderNumber,
                JobProjectId = item.JobProjectId,
                YearsExperience = item.YearsExperience,
                CountryId = item.CountryId,
                ReferenceMonths = item.ReferenceMonths,
                ReferenceNumber = item.ReferenceNumber,
                WorkCapacity = (int)item.WorkCapacity,
                CareerLevelListItemId = item.CareerLevelListItemId,
                JobFunctionListItemId = item.JobFunctionListItemId,
                IsNegotiable = item.IsNegotiable,
                LocationId = item.LocationId,
                JobType = (byte)item.JobType,
                Probability = item.Probability,
                PaymentCurrencyId = item.PaymentCurrencyId,
                ChargeCurrencyId = item.ChargeCurrencyId,
                DefaultChargeInterval = (byte)item.DefaultChargeInterval,
                RecruitmentProcess = item.RecruitmentProcess,
                AccountingEntityId = item.AccountingEntityId,
                Profile = item.Profile,
                ProfileHtml = item.ProfileHtml
            };
            // The new JobDto is returned without validation. Required-field and range checks are
            // not done in this adaptor.
            return result;
        }

        /// <summary>
        /// Picks one location string for a read row by falling through four sources in a fixed
        /// order: PrimaryLocation, then a flattened PrimaryAddress with the postcode appended, then
        /// PrimaryPostCode alone, then PrimaryWorkLocation. It returns null when all four are null
        /// or empty. Because IsNullOrEmpty is the test, a whitespace-only value counts as present
        /// and stops the search.
        /// </summary>
        private string GetBestLocation(IJobSelectDto item)
        {
            // An explicit primary location wins outright, even when address or postcode data is
            // also present.
            if (!string.IsNullOrEmpty(item.PrimaryLocation))
            {
                // Returned unchanged, with no trimming or formatting.
                return item.PrimaryLocation;
            }

            // The address is used only when there is no primary location. It is tried before the
            // postcode because it can carry the postcode as well.
            if (!string.IsNullOrEmpty(item.PrimaryAddress))
            {
                // Each CRLF line break becomes a comma and space so that a multi-line address fits
                // on one line. Only "\r\n" pairs are replaced, so a lone "\n" or "\r" stays in the
                // text. Example: "Line1\r\nLine2" becomes "Line1, Line2". Trim then removes only
                // leading and trailing whitespace.
                var result = item.PrimaryAddress.Replace("\r\n", ", ").Trim();
                // The postcode is appended only when present, so an address without one does not
                // end in a dangling separator.
                if (!string.IsNullOrEmpty(item.PrimaryPostCode))
                {
                    // Example: an address "Line1\r\nLine2" with postcode "PC" produces "Line1,
                    // Line2, PC".
                    result += ", " + item.PrimaryPostCode;
                }

                // The address branch returns here, so the postcode-only branch below runs only
                // when there is no address at all.
                return result;
            }

            // With neither a primary location nor an address, the postcode on its own is the next
            // best description.
            if (!string.IsNullOrEmpty(item.PrimaryPostCode))
            {
                // Returned as stored, without any trimming.
                return item.PrimaryPostCode;
            }

            // PrimaryWorkLocation is the last resort and is checked only after all three primary
            // address fields are empty.
            if (!string.IsNullOrEmpty(item.PrimaryWorkLocation))
            {
                // Returned unchanged, like the other single-field branches.
                return item.PrimaryWorkLocation;
            }

            // Null, not an empty string, signals that no location source had a value. A caller
            // must handle null before formatting or concatenating the result.
            return null;
        }
    }
}
