/*
 * Converts placement data between three shapes: the flat select DTO, the Placement business object
 * and the PlacementDto. CreateBusinessObject copies the select DTO's columns onto a new Placement.
 * It casts numeric codes to enums and groups some columns into nested image, record-source and
 * value objects. It then unpacks the XML-serialised child collections through
 * XmlDataHelper.MapXmlData and fills empty contact telephone numbers from the unpacked
 * communications. CreateDataTransferObject and CreateBusinessObjectFromDto mirror each other over
 * one smaller set of properties, casting enums to byte or int and back. No state is kept between
 * calls, and every call returns a newly built object.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Dramevio.Lib.Companies;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;
using Ixledor.Dramevio.Lib.Placements;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Placements;
using Ixledor.Dramevio.Interfaces.References.BusinessObjects;
using Ixledor.Dramevio.Interfaces.ShiftsAndRates.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Adaptor for handling conversions relating to the Placement Record Card options
    /// </summary>
    public class PlacementAdaptor : CommonWorkspaceAdaptor<IPlacement, IPlacementSelectDto, IPlacementDto>
    {
        #region Create New BusinessObject

        /// <summary>
        /// Creates a new business object based on the supplied select DTO
        /// </summary>
        /// <param name="item">The select DTO to create a new BO from.</param>
        /// <returns>a new BO</returns>
        public override IPlacement CreateBusinessObject(IPlacementSelectDto item)
        {
            // Enum values arrive as plain numbers and are cast with no range check, so a number
            // that matches no enum member becomes an undefined enum value instead of throwing.
            // Nullable table ids stay null when empty rather than being cast. TotalRows uses
            // GetValueOrDefault, so a missing count becomes 0. EstimatedValue is written both
            // inside PlacementValue and as a flat property, and SourceTableId goes both into
            // RecordSource and onto the placement itself. StartTime, EndTime, NotificationDate and
            // AwrNotifiedDate are set only on this path; neither DTO conversion below carries
            // them.
            var placement = new Placement
            {
                CompanyId = item.CompanyId,
                CompanyContactId = item.CompanyContactId,
                PersonId = item.PersonId,
                JobId = item.JobId,
                FilledByUserId = item.FilledByUserId,
                JobTitle = item.JobTitle,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                PurchaseOrderNumber = item.PurchaseOrderNumber,
                NoticePeriod = item.NoticePeriod,
                NoticeInterval = (NoticeType)item.NoticeInterval,
                DepartmentUserGroupId = item.DepartmentUserGroupId,
                DivisionUserGroupId = item.DivisionUserGroupId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                StartTime = item.StartTime,
                EndTime = item.EndTime,
                LocationName = item.LocationName,
                ExpectedDuration = item.ExpectedDuration,
                NotificationDate = item.NotificationDate,
                ReasonForLeaving = item.ReasonForLeaving,
                PayrollReferenceId = item.PayrollReferenceId,
                InvoicedDate = item.InvoicedDate,
                AgencyCompanyId = item.AgencyCompanyId,
                CostCentreId = item.CostCentreId,
                IsCompliant = item.IsCompliant,
                EmploymentType = (BusinessType?)item.EmploymentType,
                PrimaryAddressId = item.PrimaryAddressId,
                PrimaryAddress = item.PrimaryAddress,
                PrimaryPostCode = item.PrimaryPostCode,
                PrimaryGeoLocationId = item.PrimaryGeoLocationId,
                WantsToLeave = item.WantsToLeave,
                AwrNotifiedDate = item.AwrNotifiedDate,
                IsIncludeCv = item.IsIncludeCv,
                HasExpenses = item.HasExpenses,
                WorkType = (WorkType)item.WorkType,
                CheckInOption = (PlacementCheckInOption)item.CheckInOption,
                PoNumberChecked = item.PoNumberChecked,
                CompanyName = item.CompanyName,
                CompanyContactFirstName = item.CompanyContactFirstName,
                CompanyContactLastName = item.CompanyContactLastName,
                CompanyContactJobTitle = item.CompanyContactJobTitle,
                JobDescription = item.JobDescription,
                JobDescriptionHtml = item.JobDescriptionHtml,
                AwrWeeks = item.AwrWeeks,
                ParentPlacementId = item.ParentPlacementId,
                CompanyDepartmentId = item.CompanyDepartmentId,
                IsAvailable = item.IsAvailable,
                RecordType = (PlacementSource)item.RecordType,
                CostCentreName = item.CostCentreName,
                ContactTitle = item.ContactTitle,
                ContactFirstName = item.ContactFirstName,
                ContactMiddleName = item.ContactMiddleName,
                ContactLastName = item.ContactLastName,
                ContactDefaultEmail = item.ContactDefaultEmail,
                ContactDefaultTelephone = item.ContactDefaultTelephone,
                ContactJobTitle = item.ContactJobTitle,
                WorkingForContactTitle = item.WorkingForContactTitle,
                WorkingForContactFirstName = item.WorkingForContactFirstName,
                WorkingForContactMiddleName = item.WorkingForContactMiddleName,
                WorkingForContactLastName = item.WorkingForContactLastName,
                WorkingForContactJobTitle = item.WorkingForContactJobTitle,
                InvoiceContactTitle = item.InvoiceContactTitle,
                InvoiceContactFirstName = item.InvoiceContactFirstName,
                InvoiceContactMiddleName = item.InvoiceContactMiddleName,
                InvoiceContactLastName = item.InvoiceContactLastName,
                InvoiceCompanyAddressId = item.InvoiceCompanyAddressId,
                InvoiceAddress = item.InvoiceAddress,
                InvoicePostCode = item.InvoicePostCode,
                InvoiceLocation = item.InvoiceLocation,
                WorkingCompanyAddressId = item.WorkingCompanyAddressId,
                WorkAddress = item.WorkAddress,
                WorkPostCode = item.WorkPostCode,
                WorkLocation = item.WorkLocation,
                BookingRateId = item.BookingRateId,
                CurrentPayment = item.CurrentPayment,
                CurrentCharge = item.CurrentCharge,
                PaymentCurrencyId = item.PaymentCurrencyId,
                ChargeCurrencyId = item.ChargeCurrencyId,
                PaymentCurrency = item.PaymentCurrency,
                ChargeCurrency = item.ChargeCurrency,
                ValueCurrency = item.ValueCurrency,
                ValueCurrencyId = item.ValueCurrencyId,
                PaymentInterval = (ChargePaymentInterval)item.PaymentInterval,
                ChargeInterval = (ChargePaymentInterval)item.ChargeInterval,
                AccessUserGroupId = item.AccessUserGroupId,
                AccessUserGroupName = item.AccessUserGroupName,
                DepartmentUserGroupName = item.DepartmentUserGroupName,
                DivisionUserGroupName = item.DivisionUserGroupName,
                BrandUserGroupName = item.BrandUserGroupName,
                AgencyCompanyName = item.AgencyCompanyName,
                PersonTitle = item.PersonTitle,
                PersonFirstName = item.PersonFirstName,
                PersonMiddleName = item.PersonMiddleName,
                PersonLastName = item.PersonLastName,
                DefaultTelephone = item.DefaultTelephone,
                WorkingForContactDefaultTelephone = item.WorkingForContactDefaultTelephone,
                DefaultEmail = item.DefaultEmail,
                CommissionCount = item.CommissionCount,
                CommissionPercentage = item.CommissionPercentage,
                WeekEndingDate = item.WeekEndingDate,
                StatusListItemId = item.StatusListItemId,
                StatusName = item.StatusName,
                StatusColour = item.StatusColour,
                JobReference = item.JobReference,
                CustomerReference = item.CustomerReference,
                WorkingForCompanyDepartmentName = item.WorkingForCompanyDepartmentName,
                ParentPersonTitle = item.ParentPersonTitle,
                ParentPersonFirstName = item.ParentPersonFirstName,
                ParentPersonMiddleName = item.ParentPersonMiddleName,
                ParentPersonLastName = item.ParentPersonLastName,
                FilledByUserFirstName = item.FilledByUserFirstName,
                FilledByUserLastName = item.FilledByUserLastName,

                RecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage()
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = item.ImageTableId.HasValue ? (DramevioTableId?)item.ImageTableId.Value : null
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },

                IsFavourite = item.IsFavourite,
                JobStatusListItemId = item.JobStatusListItemId,
                JobStatusName = item.JobStatusName,
                JobStatusColour = item.JobStatusColour,
                JobFunctionListItemId = item.JobFunctionListItemId,
                JobFunctionName = item.JobFunctionName,
                WorkCapacity = (WorkCapacity)item.WorkCapacity,
                IsFixedTermContract = item.IsFixedTermContract,
                IndustryListItemId = item.IndustryListItemId,
                BusinessTypeListItemId = item.BusinessTypeListItemId,
                IndustryName = item.IndustryName,
                BusinessTypeName = item.BusinessTypeName,
                Status = (PlacementStatus)item.Status,
                MaxRows = item.MaxRows,
                AssigneeCount = item.AssigneeCount,
                JobReasonName = item.JobReasonName,
                JobReasonListItemId = item.JobReasonListItemId,
                HasBookingRates = item.HasBookingRates,
                IsActive = item.IsActive,
                PersonStatusListItemId = item.PersonStatusListItemId,
                PersonStatusName = item.PersonStatusName,
                PersonStatusColour = item.PersonStatusColour,
                CompanyRecordImagePermissionGroup = new RecordImagePermissionGroup
                {
                    RecordImage = new RecordImage()
                    {
                        ImageDateTime = item.CompanyImageDateTime,
                        ImageDocumentFileId = item.CompanyImageDocumentFileId,
                        ImageDocumentId = item.CompanyImageDocumentId,
                        ImageRecordId = item.CompanyImageRecordId,
                        ImageTableId = item.CompanyImageTableId.HasValue ? (DramevioTableId?)item.CompanyImageTableId.Value : null
                    },
                    ImagePermissionGroupId = item.CompanyImagePermissionGroupId
                },
                RecordSource = new RecordSourceItem
                {
                    Id = item.RecordSourceId,
                    SourceTableId = item.SourceTableId.HasValue ? (DramevioTableId?)item.SourceTableId.Value : null,
                    SourceRecordId = item.SourceRecordId,
                    MediaName = item.MediaName,
                    MediaChannelName = item.MediaChannelName,
                    SourcePersonFirstName = item.SourcePersonFirstName,
                    SourcePersonLastName = item.SourcePersonLastName
                },
                CareerLevelListItemId = item.CareerLevelListItemId,
                CareerLevelName = item.CareerLevelName,
                CountryName = item.CountryName,
                PayrollReference = item.PayrollReference,
                BusinessSector = (BusinessSector)item.BusinessSector,
                CompanyDepartmentName = item.CompanyDepartmentName,
                UnlinkedAddress = item.UnlinkedAddress,
                UnlinkedPayment = item.UnlinkedPayment,
                UnlinkedPaymentInterval = item.UnlinkedPaymentInterval.HasValue ? (ChargePaymentInterval?)item.UnlinkedPaymentInterval : null,
                CompanyStatusListItemId = item.CompanyStatusListItemId,
                CompanyStatusColour = item.CompanyStatusColour,
                CompanyStatusName = item.CompanyStatusName,
                SuppliedByRecordId = item.SuppliedByRecordId,
                SuppliedByTableId = item.SuppliedByTableId.HasValue ? (DramevioTableId?)item.SuppliedByTableId.Value : null,
                SuppliedByPersonFirstName = item.SuppliedByPersonFirstName,
                SuppliedByPersonLastName = item.SuppliedByPersonLastName,
                PlacementValue = new EstimatedValueData
                {
                    EstimatedValue = item.EstimatedValue,
                    OriginalEstimatedValue = item.OriginalEstimatedValue,
                    RefundValue = item.RefundValue,
                },
                EstimatedValue = item.EstimatedValue,
                WorkingForContactDefaultEmail = item.WorkingForContactDefaultEmail,
                ExtensionCount = item.ExtensionCount,
                MostRelevant = item.MostRelevant,
                DefaultChargeInterval = (ChargePaymentInterval)item.DefaultChargeInterval,
                TotalRows = item.TotalRows.GetValueOrDefault(),
                SourceName1 = item.SourceName1,
                SourceName2 = item.SourceName2,
                JobJobTitle = item.JobJobTitle,
                SourceTableId = item.SourceTableId.HasValue ? (DramevioTableId?)item.SourceTableId.Value : null,
                PoNumberOption = (CompanyPoNumberOption)item.PoNumberOption,
                EmploymentTypeListItemId = item.EmploymentTypeListItemId,
                EmploymentTypeName = item.EmploymentTypeName,
                EmploymentTypeRecordId = item.EmploymentTypeRecordId,
                EmploymentTypeTableId = item.EmploymentTypeTableId.HasValue
                    ? (DramevioTableId?)item.EmploymentTypeTableId
                    : null,
                EmploymentTypeRecordName = item.EmploymentTypeRecordName,
                PlacementType = (JobType)item.PlacementType,
                BaseType = (JobPlacementBaseType)item.BaseType,
                PlacementTimesheetConfigId = item.PlacementTimesheetConfigId,
                HasTimesheets = item.HasTimesheets,
                LastTimesheetDate = item.LastTimesheetDate,
                OnlineTimesheetStartDate = item.OnlineTimesheetStartDate,
                OnlineTimesheetAuthorisation = (OnlineTimesheetAuthorisation)item.OnlineTimesheetAuthorisation,
                IsTimesheetsRequired = item.IsTimesheetsRequired,
                LastTimesheetWeekEndingDate = item.LastTimesheetWeekEndingDate,
                InheritedAccessUserGroupId = item.InheritedAccessUserGroupId,
                WorkLocationArrangement = (WorkLocationArrangement?)item.WorkLocationArrangement,
                Profile = item.Profile,
                ProfileHtml = item.ProfileHtml,
                // Set all the Has* properties to true to ensure any data returned from the SP is handled correctly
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
                HasPlacements = true
            };
            
            
            // Communications must be mapped before the telephone fallbacks further down, because
            // those fallbacks search this list. The loaded flag is set whatever MapXmlData
            // returns, including null, so an empty result counts as loaded rather than as not yet
            // fetched.
            placement.Communications = XmlDataHelper.MapXmlData<ICommunication>(item.CommunicationData);
            placement.IsCommunicationsLoaded = true;

            // The fallback runs only when the select DTO gave no default telephone (null or empty)
            // and a communications list exists. A telephone that is already supplied is never
            // overwritten.
            if (string.IsNullOrEmpty(placement.DefaultTelephone) && placement.Communications != null)
            {
                // Sorting on IsDefaultBaseType in descending order puts default entries (true)
                // ahead of the rest. OrderByDescending is stable, so entries with equal flags keep
                // their XML order. Only person telephone rows qualify. For example, [person phone
                // A not default, person phone B default] yields B, and [A not default, C not
                // default] yields A. If nothing matches, the null-conditional access leaves
                // DefaultTelephone null.
                placement.DefaultTelephone = placement.Communications.OrderByDescending(obj => obj.IsDefaultBaseType).FirstOrDefault(
                       obj => obj.TableId == DramevioTableId.Person
                              && obj.RecordType == CommunicationMethodRecordType.Telephone)?.FullContent;
            }
            
            // Rebate stages come from their own XML column and are assigned exactly as MapXmlData
            // returns them.
            placement.RebateStages = XmlDataHelper.MapXmlData<IRebateStage>(item.RebateStageData);
            // Contract periods are mapped the same way, from their own XML column.
            placement.ContractPeriods = XmlDataHelper.MapXmlData<IContractPeriod>(item.ContractPeriodData);
            // Addresses are turned into a List because the count on the next line reads Count. The
            // null-conditional ToList keeps a null result null instead of throwing.
            placement.Addresses = XmlDataHelper.MapXmlData<IAddressLink>(item.AddressData)?.ToList();

            // Subtraction binds tighter than ??, so this reads as (Count - invoicingAdjustment) ??
            // 0. When Addresses is null, Count is null, the difference is null and the result is
            // 0. At most one is subtracted: three addresses with one invoicing give 2, and three
            // addresses with two invoicing still give 2. An empty list gives 0 - 0 = 0.
            placement.AddressCount = placement.Addresses?.Count - (placement.Addresses?.FirstOrDefault(obj => obj.IsInvoicing) != null ? 1 : 0) ?? 0;
            // References, work shifts, booking rates and timesheets each come from their own XML
            // column. Nothing further is done with them in this method.
            placement.References = XmlDataHelper.MapXmlData<IReference>(item.ReferenceData);
            // Work shifts are mapped from their own XML column and stored unchanged.
            placement.WorkShifts = XmlDataHelper.MapXmlData<IWorkShift>(item.WorkShiftData);
            // Booking rates are mapped from their XML column. The flat HasBookingRates flag above
            // is copied separately and is not recomputed from this list.
            placement.BookingRates = XmlDataHelper.MapXmlData<IBookingRate>(item.BookingRateData);
            // Timesheets are filled from the timesheet-line XML column. The flat HasTimesheets and
            // LastTimesheetDate values above are copied separately and not derived from this list.
            placement.Timesheets = XmlDataHelper.MapXmlData<ITimesheet>(item.TimesheetLineData);

            // A null list makes Count null, and null > 0 is false, so both contact fallbacks are
            // skipped for a null list as well as an empty one.
            if (placement.Communications?.Count > 0)
            {
                // As with the person telephone, a value already supplied by the select DTO is kept
                // and only an empty one is filled.
                if (string.IsNullOrEmpty(placement.WorkingForContactDefaultTelephone))
                {
                    // This finds the first telephone belonging to the company contact whose id
                    // equals WorkingForCompanyContactId. Unlike the person lookup above, there is
                    // no sort on the default flag, so the first match in XML order wins. No match
                    // leaves the property null.
                    placement.WorkingForContactDefaultTelephone = placement.Communications
                        .FirstOrDefault(obj => obj.TableId == DramevioTableId.CompanyContact &&
                                               obj.RecordType == CommunicationMethodRecordType.Telephone &&
                                               obj.RecordId == placement.WorkingForCompanyContactId)?.FullContent;
                }
                // This check is separate from the working-for check, so each contact is filled or
                // left alone on its own.
                if (string.IsNullOrEmpty(placement.ContactDefaultTelephone))
                {
                    // The same lookup is keyed on CompanyContactId. When the main contact and the
                    // working-for contact are the same record, both properties get the same
                    // number.
                    placement.ContactDefaultTelephone = placement.Communications
                        .FirstOrDefault(obj => obj.TableId == DramevioTableId.CompanyContact &&
                                               obj.RecordType == CommunicationMethodRecordType.Telephone &&
                                               obj.RecordId == placement.CompanyContactId)?.FullContent;
                }
            }

            // The returned placement has all twelve Has* flags set to true and carries the child
            // collections unpacked above. Any of those collections may be null, depending on what
            // MapXmlData returned.
            return placement;
        }

        /// <summary>
        /// Creates a new data transfer object based on the supplied business object
        /// </summary>
        /// <param name="item">The BO to create a new DTO from.</param>
        /// <returns>a new DTO</returns>
        public override IPlacementDto CreateDataTransferObject(IPlacement item)
        {
            // Only the editable core of a placement is copied: ids, dates, flags, descriptions and
            // enum codes. Display-only values such as contact names other than the main company
            // contact, status names and colours, currencies, rates and all child collections are
            // left out. Most enums are cast to byte, but WorkCapacity is cast to int, and Status
            // goes to StatusSystemType as int. Nullable enums such as EmploymentType,
            // UnlinkedPaymentInterval and WorkLocationArrangement stay null when unset.
            // CreateBusinessObjectFromDto reads back the same set of properties, so a round trip
            // keeps these values.
            return new PlacementDto
            {
                CompanyId = item.CompanyId,
                CompanyContactId = item.CompanyContactId,
                PersonId = item.PersonId,
                JobId = item.JobId,
                FilledByUserId = item.FilledByUserId,
                JobTitle = item.JobTitle,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                PurchaseOrderNumber = item.PurchaseOrderNumber,
                NoticePeriod = item.NoticePeriod,
                NoticeInterval = (byte)item.NoticeInterval,
                DepartmentUserGroupId = item.DepartmentUserGroupId,
                DivisionUserGroupId = item.DivisionUserGroupId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                LocationName = item.LocationName,
                ExpectedDuration = item.ExpectedDuration,
                ReasonForLeaving = item.ReasonForLeaving,
                PayrollReferenceId = item.PayrollReferenceId,
                InvoicedDate = item.InvoicedDate,
                AgencyCompanyId = item.AgencyCompanyId,
                OnlineTimesheetStartDate = item.OnlineTimesheetStartDate,
                CostCentreId = item.CostCentreId,
                EmploymentType = (byte?)item.EmploymentType,
                WantsToLeave = item.WantsToLeave,
                IsFixedTermContract = item.IsFixedTermContract,
                OnlineTimesheetAuthorisation = (byte)item.OnlineTimesheetAuthorisation,
                IsIncludeCv = item.IsIncludeCv,
                IsTimesheetsRequired = item.IsTimesheetsRequired,
                HasExpenses = item.HasExpenses,
                WorkType = (byte)item.WorkType,
                CheckInOption = (byte)item.CheckInOption,
                PoNumberChecked = item.PoNumberChecked,
                CompanyName = item.CompanyName,
                CompanyContactFirstName = item.CompanyContactFirstName,
                CompanyContactLastName = item.CompanyContactLastName,
                CompanyContactJobTitle = item.CompanyContactJobTitle,
                JobDescription = item.JobDescription,
                JobDescriptionHtml = item.JobDescriptionHtml,
                ParentPlacementId = item.ParentPlacementId,
                CompanyDepartmentId = item.CompanyDepartmentId,
                IsAvailable = item.IsAvailable,
                RecordType = (byte)item.RecordType,
                WorkCapacity = (int)item.WorkCapacity,
                IndustryListItemId = item.IndustryListItemId,
                BusinessTypeListItemId = item.BusinessTypeListItemId,
                StatusListItemId = item.StatusListItemId,
                StatusSystemType = (int)item.Status,
                JobReasonListItemId = item.JobReasonListItemId,
                CareerLevelListItemId = item.CareerLevelListItemId,
                ChargeCurrencyId = item.ChargeCurrencyId,
                PaymentCurrencyId = item.PaymentCurrencyId,
                BusinessSector = (byte)item.BusinessSector,
                CompanyDepartmentName = item.CompanyDepartmentName,
                UnlinkedAddress = item.UnlinkedAddress,
                UnlinkedPayment = item.UnlinkedPayment,
                UnlinkedPaymentInterval = item.UnlinkedPaymentInterval.HasValue
                    ? (byte?)item.UnlinkedPaymentInterval
                    : null,
                JobFunctionListItemId = item.JobFunctionListItemId,
                DefaultChargeInterval = (byte)item.DefaultChargeInterval,
                EmploymentTypeListItemId = item.EmploymentTypeListItemId,
                EmploymentTypeTableId = item.EmploymentTypeTableId.HasValue
                    ? (int?)item.EmploymentTypeTableId
                    : null,
                EmploymentTypeRecordId = item.EmploymentTypeRecordId,
                WorkLocationArrangement = (byte?)item.WorkLocationArrangement,
                Profile = item.Profile,
                ProfileHtml = item.ProfileHtml,
            };
        }

        /// <summary>
        /// Creates a new business object from a DTO
        /// </summary>
        /// <param name="item">The DTO to convert into a BO.</param>
        /// <returns>a new BO.</returns>
        public override IPlacement CreateBusinessObjectFromDto(IPlacementDto item)
        {
            // This is the reverse of CreateDataTransferObject over the same set of properties. It
            // casts the byte and int codes back to their enums, and StatusSystemType becomes
            // Status. Out-of-range codes are not checked, as in the select path. Unlike
            // CreateBusinessObject, it sets none of the Has* flags and no child collections or
            // communications, and it does no telephone fallback. Those properties keep whatever
            // values Placement starts with.
            return new Placement
            {
                CompanyId = item.CompanyId,
                CompanyContactId = item.CompanyContactId,
                PersonId = item.PersonId,
                JobId = item.JobId,
                FilledByUserId = item.FilledByUserId,
                JobTitle = item.JobTitle,
                WorkingForCompanyContactId = item.WorkingForCompanyContactId,
                InvoiceCompanyContactId = item.InvoiceCompanyContactId,
                StatusListItemId = item.StatusListItemId,
                PurchaseOrderNumber = item.PurchaseOrderNumber,
                NoticePeriod = item.NoticePeriod,
                NoticeInterval = (NoticeType)item.NoticeInterval,
                DepartmentUserGroupId = item.DepartmentUserGroupId,
                DivisionUserGroupId = item.DivisionUserGroupId,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                LocationName = item.LocationName,
                ExpectedDuration = item.ExpectedDuration,
                ReasonForLeaving = item.ReasonForLeaving,
                PayrollReferenceId = item.PayrollReferenceId,
                InvoicedDate = item.InvoicedDate,
                AgencyCompanyId = item.AgencyCompanyId,
                OnlineTimesheetStartDate = item.OnlineTimesheetStartDate,
                CostCentreId = item.CostCentreId,
                EmploymentType = (BusinessType?)item.EmploymentType,
                WantsToLeave = item.WantsToLeave,
                OnlineTimesheetAuthorisation = (OnlineTimesheetAuthorisation)item.OnlineTimesheetAuthorisation,
                IsIncludeCv = item.IsIncludeCv,
                IsTimesheetsRequired = item.IsTimesheetsRequired,
                HasExpenses = item.HasExpenses,
                WorkType = (WorkType)item.WorkType,
                CheckInOption = (PlacementCheckInOption)item.CheckInOption,
                PoNumberChecked = item.PoNumberChecked,
                CompanyName = item.CompanyName,
                IsFixedTermContract = item.IsFixedTermContract,
                CompanyContactFirstName = item.CompanyContactFirstName,
                CompanyContactLastName = item.CompanyContactLastName,
                CompanyContactJobTitle = item.CompanyContactJobTitle,
                JobDescription = item.JobDescription,
                JobDescriptionHtml = item.JobDescriptionHtml,
                ParentPlacementId = item.ParentPlacementId,
                CompanyDepartmentId = item.CompanyDepartmentId,
                IsAvailable = item.IsAvailable,
                RecordType = (PlacementSource)item.RecordType,
                WorkCapacity = (WorkCapacity)item.WorkCapacity,
                IndustryListItemId = item.IndustryListItemId,
                BusinessTypeListItemId = item.BusinessTypeListItemId,
                Status = (PlacementStatus)item.StatusSystemType,
                JobReasonListItemId = item.JobReasonListItemId,
                CareerLevelListItemId = item.CareerLevelListItemId,
                ChargeCurrencyId = item.ChargeCurrencyId,
                PaymentCurrencyId = item.PaymentCurrencyId,
                BusinessSector = (BusinessSector)item.BusinessSector,
                CompanyDepartmentName = item.CompanyDepartmentName,
                UnlinkedAddress = item.UnlinkedAddress,
                UnlinkedPayment = item.UnlinkedPayment,
                UnlinkedPaymentInterval = item.UnlinkedPaymentInterval.HasValue
                    ? (ChargePaymentInterval?)item.UnlinkedPaymentInterval
                    : null,
                JobFunctionListItemId = item.JobFunctionListItemId,
                DefaultChargeInterval = (ChargePaymentInterval)item.DefaultChargeInterval,
                EmploymentTypeListItemId = item.EmploymentTypeListItemId,
                EmploymentTypeTableId = item.EmploymentTypeTableId.HasValue
                    ? (DramevioTableId?)item.EmploymentTypeTableId
                    : null,
                EmploymentTypeRecordId = item.EmploymentTypeRecordId,
                WorkLocationArrangement = (WorkLocationArrangement?)item.WorkLocationArrangement,
                Profile = item.Profile,
                ProfileHtml = item.ProfileHtml,
            };
        }

        #endregion
    }
}
