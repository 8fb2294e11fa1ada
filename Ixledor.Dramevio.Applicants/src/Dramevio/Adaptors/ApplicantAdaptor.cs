/*
 * Converts applicant data between three shapes: the flat select row, the applicant DTO and the
 * applicant business object. CreateBusinessObject does most of the work. It first has the shared
 * PersonAdaptor fill the person fields, then copies the applicant's own columns. Along the way it
 * casts numeric columns to enums, folds the image columns into permission groups and parses XML
 * columns into lists. The two DTO conversions copy only the person fields, through the same
 * PersonAdaptor instance made in the constructor.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Common.Lib.Exceptions;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Applicants;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// The type arguments are, in order, the business object, the row read by a select, and the DTO
    /// used for writes.
    /// </summary>
    public class ApplicantAdaptor : CommonWorkspaceAdaptor<IApplicant, IApplicantSelectDto, IApplicantDto>
    {
        /// <summary>
        /// Made once per adaptor and shared by all three conversions. It holds no per-call data
        /// here, so reusing it across calls does not mix up records.
        /// </summary>
        private readonly PersonAdaptor _personAdaptor;

        public ApplicantAdaptor()
        {
            
            _personAdaptor = new PersonAdaptor();
        }

        /// <summary>
        /// The item is not checked for null. A null row throws no later than the first read of its
        /// properties.
        /// </summary>
        public override IApplicant CreateBusinessObject(IApplicantSelectDto item)
        {
            IApplicant applicant = new Ixledor.Dramevio.BusinessObjects.Applicant();
            // Runs before the applicant-specific copies, so the person fields are in place first.
            // Any applicant field assigned below wins over a person field of the same name.
            _personAdaptor.CopyDtoToPerson(item, applicant);
            applicant.LastCvReceivedDateTime = item.LastCvReceivedDateTime;
            applicant.LastFormattedCvDateTime = item.LastFormattedCvDateTime;
            //person mapping
            applicant.LinkedCompanyId = item.LinkedCompanyId;
            applicant.LinkedCompanyContactId = item.LinkedCompanyContactId;
            applicant.LinkedCompanyName = item.LinkedCompanyName;
            //mainrecord

            applicant.DefaultTelephone = item.DefaultTelephone;
            applicant.DefaultTelephoneExtension = item.DefaultTelephoneExtension;
            applicant.DefaultMobile = item.DefaultMobile;
            applicant.PrimaryAddressId = item.PrimaryAddressId;
            applicant.PrimaryAddress = item.PrimaryAddress;
            applicant.PrimaryPostCode = item.PrimaryPostCode;
            applicant.PrimaryGeoLocationId = item.PrimaryGeoLocationId;
            applicant.PrimaryLocation = item.PrimaryLocation;
            applicant.PlacementCompanyId = item.PlacementCompanyId;
            applicant.PlacementCompanyContactId = item.PlacementCompanyContactId;
            applicant.PlacementCompanyName = item.PlacementCompanyName;
            applicant.PlacementContactTitle = item.PlacementContactTitle;
            applicant.PlacementContactFirstName = item.PlacementContactFirstName;
            applicant.PlacementContactMiddleName = item.PlacementContactMiddleName;
            applicant.PlacementContactLastName = item.PlacementContactLastName;

            applicant.PlacementJobTitle = item.PlacementJobTitle;
            applicant.PlacementStartDate = item.PlacementStartDate;
            applicant.PlacementEndDate = item.PlacementEndDate;
            // Each cast maps a nullable number to a nullable enum. A null column stays null. A
            // number the enum does not define is still cast without any check.
            applicant.PlacementWorkType = (WorkType?)item.PlacementWorkType;
            applicant.PlacementWorkCapacity = (WorkCapacity?)item.PlacementWorkCapacity;
            applicant.PlacementRecordType = (PlacementSource?)item.PlacementRecordType;
            applicant.PlacementId = item.PlacementId;
            // The payment interval enum is fully qualified, like the work arrangement below, so it
            // names a Placements type rather than one from the imported namespaces.
            applicant.PlacementPaymentInterval = (Ixledor.Dramevio.Lib.Placements.ChargePaymentInterval?)item.PlacementPaymentInterval;
            applicant.PlacementPaymentCurrencyId = item.PlacementPaymentCurrencyId;
            applicant.PlacementCurrentPayment = item.PlacementCurrentPayment;
            applicant.PlacementPaymentCurrency = item.PlacementPaymentCurrency;
            applicant.PlacementJobFunctionListItemId = item.PlacementJobFunctionListItemId;
            applicant.PlacementJobFunctionName = item.PlacementJobFunctionName;
            applicant.PlacementWorkArrangement = (Ixledor.Dramevio.Lib.Common.WorkLocationArrangement?)item.PlacementWorkArrangement;
            applicant.HasOwners = item.HasOwners;
            applicant.HasPlacements = item.HasPlacements;
            applicant.HasTradeDetails = item.HasTradeDetails;
            applicant.HasActivePlacements = item.HasActivePlacements;

            applicant.HasInterviews = item.HasInterviews;
            applicant.HasPersonSubmissions = item.HasPersonSubmissions;
            applicant.HasSources = item.HasSources;
            applicant.HasReferences = item.HasReferences;
            applicant.HasJobCvScans = item.HasJobCvScans;
            applicant.HasJobOffers = item.HasJobOffers;
            applicant.PrimaryNationality = item.PrimaryNationality;
            applicant.SecondaryNationality = item.SecondaryNationality;
            applicant.IsAgencyApplicant = item.IsAgencyApplicant;


            applicant.DefaultUrl = item.DefaultUrl;
            applicant.StatusName = item.StatusName;
            applicant.StatusColour = item.StatusColour;
            applicant.TypeName = item.TypeName;
            applicant.DefaultEmail = item.DefaultEmail;
            applicant.LastEmailDateTime = item.LastEmailDateTime;
            applicant.NextCallDate = item.NextCallDate;
            applicant.NextCallTime = item.NextCallTime;
            applicant.NextCallAppointmentId = item.NextCallAppointmentId;
            applicant.GenderName = item.GenderName;
            // A new group is built for every row, even when all image columns are null. Code
            // reading the applicant therefore gets a group object whose inner fields may all be
            // null.
            applicant.RecordImagePermissionGroup = new Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup
            {
                RecordImage = new Ixledor.Dramevio.Lib.Common.RecordImage
                {
                    ImageDateTime = item.ImageDateTime,
                    ImageDocumentFileId = item.ImageDocumentFileId,
                    ImageDocumentId = item.ImageDocumentId,
                    ImageRecordId = item.ImageRecordId,
                    ImageTableId = (DramevioTableId?)item.ImageTableId
                },
                ImagePermissionGroupId = item.ImagePermissionGroupId
            };
            applicant.AccessUserGroupName = item.AccessUserGroupName;
            applicant.IsFavourite = item.IsFavourite;
            applicant.Currency = item.Currency;
            applicant.CurrencySymbol = item.CurrencySymbol;
            applicant.OtherUrlCount = item.OtherUrlCount;
            applicant.CareerLevelName = item.CareerLevelName;
            applicant.PlacementIndustryName = item.PlacementIndustryName;
            // Unlike the placement enums, this property takes a non-null value. A null column
            // falls back to the enum's zero value, e.g. null becomes (WorkCapacity)0.
            applicant.WorkCapacity = ((WorkCapacity?)item.WorkCapacity).GetValueOrDefault();
            applicant.AssigneeCount = item.AssigneeCount;
            applicant.JobTitleRequired = item.JobTitleRequired;
            applicant.CurrentJobOfferId = item.CurrentJobOfferId;
            applicant.PermanentWorkRequired = item.PermanentWorkRequired;
            applicant.ContractWorkRequired = item.ContractWorkRequired;
            applicant.TemporaryWorkRequired = item.TemporaryWorkRequired;
            applicant.SubmissionJobId = item.SubmissionJobId;
            applicant.SubmissionId = item.SubmissionId;
            applicant.InterviewJobId = item.InterviewJobId;
            applicant.InterviewId = item.InterviewId;
            applicant.JobOfferJobId = item.JobOfferJobId;
            applicant.JobOfferId = item.JobOfferId;
            applicant.NationalInsuranceNumber = item.NationalInsuranceNumber;
            applicant.IsPlaced = item.IsPlaced;
            // Built the same way as the applicant's own image group, but from the placement
            // company's image columns. It gives the placed company its own image and permission
            // group.
            applicant.PlacementCompanyRecordImagePermissionGroup = new Ixledor.Dramevio.Lib.Common.RecordImagePermissionGroup
            {
                RecordImage = new Ixledor.Dramevio.Lib.Common.RecordImage
                {
                    ImageDateTime = item.PlacementCompanyImageDateTime,
                    ImageDocumentFileId = item.PlacementCompanyImageDocumentFileId,
                    ImageDocumentId = item.PlacementCompanyImageDocumentId,
                    ImageRecordId = item.PlacementCompanyImageRecordId,
                    ImageTableId = (DramevioTableId?)item.PlacementCompanyImageTableId
                },
                ImagePermissionGroupId = item.PlacementCompanyImagePermissionGroupId
            };
            applicant.PlacementCompanyStatusListItemId = item.PlacementCompanyStatusListItemId;
            applicant.PlacementCompanyStatusColour = item.PlacementCompanyStatusColour;
            // These flags are set to true for every row rather than read from it.
            applicant.HasComments = true;
            applicant.HasAttachments = true;
            applicant.HasRecordGroups = true;
            applicant.HasKeywords = true;
            applicant.HasRecordOwners = true;
            applicant.HasUserFields = true;
            applicant.HasApplied = true;
            applicant.HasShortlist = true;
            applicant.HasSubmissions = true;
            applicant.HasInterviews = true;
            applicant.HasJobOffers = true;
            applicant.HasPlacements = true;
            applicant.ArchivedDate = item.ArchivedDate;
            // Each XML column is turned into a typed list by XmlDataHelper.
            // MarketingPreferenceData, CommunicationData and AddressData each fill their own
            // collection.
            applicant.MarketingPreferences = Ixledor.Common.DataProxies.XmlDataHelper.MapXmlData<IMarketingPreference>(item.MarketingPreferenceData);
            applicant.Communications = Ixledor.Common.DataProxies.XmlDataHelper.MapXmlData<ICommunication>(item.CommunicationData);
            // Marks the communications as already filled from this row's XML.
            applicant.IsCommunicationsLoaded = true;
            applicant.Addresses = Ixledor.Common.DataProxies.XmlDataHelper.MapXmlData<IAddressLink>(item.AddressData);
            // The null-conditional guards a null address list, giving a count of 0 instead of an
            // exception. Otherwise the count matches the parsed list, e.g. three address links
            // give 3.
            applicant.AddressCount = applicant.Addresses?.Count ?? 0;
            // Copied onto each applicant exactly as the row gives it.
            applicant.TotalRows = item.TotalRows;
            return applicant;
        }

        /// <summary>
        /// Only the person fields carried by the DTO are copied. Every applicant-specific property
        /// keeps the value a new Applicant starts with.
        /// </summary>
        public override IApplicant CreateBusinessObjectFromDto(IApplicantDto item)
        {
            IApplicant applicant = new Ixledor.Dramevio.BusinessObjects.Applicant();
            // Uses the same PersonAdaptor as the select-row path, so person fields map identically
            // whichever source built the applicant.
            _personAdaptor.CopyDtoToPerson(item, applicant);
            return applicant;
        }

        /// <summary>
        /// The reverse of CreateBusinessObjectFromDto: only person fields reach the DTO.
        /// Applicant-only data such as placement details and the XML lists is not copied.
        /// </summary>
        public override IApplicantDto CreateDataTransferObject(IApplicant item)
        {
            IApplicantDto applicantDto = new ApplicantDto();
            // Reads from the business object and writes into the new ApplicantDto. This is the
            // opposite direction to the CopyDtoToPerson calls above.
            _personAdaptor.CopyPersonToDto(item, applicantDto);
            return applicantDto;
        }
    }
}
