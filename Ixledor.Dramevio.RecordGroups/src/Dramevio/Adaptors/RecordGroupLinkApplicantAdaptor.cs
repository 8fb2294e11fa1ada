/*
 * Turns one flat row from a record group link applicant query into an applicant business object.
 * The row carries the record group link fields, the applicant's own fields and joined data (linked
 * company, list items, telecoms, address, placement, pay rates, assigned user, image, source and
 * paging values). The adaptor class supplies a single override, which the shared BaseAdaptor
 * machinery calls once per row. The override copies scalars, casts stored numeric codes to library
 * enums, builds two nested objects, and then adds the communications parsed from an XML column.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Keeps no fields of its own, so each call depends only on the row passed in. The two generic
    /// arguments tie it to IRecordGroupLinkApplicant as the produced type and
    /// IRecordGroupLinkApplicantSelectDto as the row type.
    /// </summary>
    public class RecordGroupLinkApplicantAdaptor : BaseAdaptor<IRecordGroupLinkApplicant, IRecordGroupLinkApplicantSelectDto>
    {
        /// <summary>
        /// Builds the result in two steps: an object initializer for all plain and nested values,
        /// then a separate assignment of Communications. A null item throws NullReferenceException
        /// at the first member read, before any object is returned. Enum casts here are plain C#
        /// conversions and do no range check, so a stored code with no matching member still comes
        /// through as an undefined enum value rather than failing.
        /// </summary>
        public override IRecordGroupLinkApplicant CreateBusinessObject(IRecordGroupLinkApplicantSelectDto item)
        {
            // The placement, contract rate, image table and source table values are cast to
            // nullable enums, so a null code stays null. For example, a PlacementWorkType of 2
            // becomes WorkType value 2, while null stays null. RecordImagePermissionGroup, its
            // RecordImage and RecordSource are always created, even when every image or source
            // column is null, so callers get empty inner values rather than null nested objects.
            // IsCommunicationsLoaded is set to true here because Communications is filled from
            // this same row's CommunicationData just below.
            var result = new RecordGroupLinkApplicant
            {
                /// Pass through fields from the IRecordGroupLinkApplicantDto
                RecordGroupId = item.RecordGroupId,
                TableId = (Lib.Common.DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                Flag = (Lib.Common.SearchResultStatus)item.Flag,

                /// Pass through fields from the IApplicantSelectDto
                AccessUserGroupId = item.AccessUserGroupId,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                KnownAs = item.KnownAs,
                JobTitle = item.JobTitle,
                NextAvailableDate = item.NextAvailableDate,
                NoticePeriod = item.NoticePeriod,
                NoticeInterval = (Lib.People.NoticeType)item.NoticeInterval,
                AvailabilityType = (Lib.People.AvailabilityType)item.AvailabilityType,
                Profile = item.Profile,
                ProfileHtml = item.ProfileHtml,
                ShortComment = item.ShortComment,
                ShortCommentType = (Lib.Common.ShortCommentType)item.ShortCommentType,
                LastImmediateAvailableDate = item.LastImmediateAvailableDate,
                PrimaryNationalityId = item.PrimaryNationalityId,
                SecondaryNationalityId = item.SecondaryNationalityId,
                SecondaryNationality = item.SecondaryNationality,
                PrimaryNationality = item.PrimaryNationality,
                TypeListItemId = item.TypeListItemId,
                WarningText = item.WarningText,
                StatusListItemId = item.StatusListItemId,
                PreferredCommunicationMethod = (Lib.People.PreferredCommunicationMethodType)item.PreferredCommunicationMethod,
                LastContactedDateTime = item.LastContactedDateTime,
                NextContactDate = item.NextContactDate,
                PermanentWorkRequired = item.PermanentWorkRequired,
                ContractWorkRequired = item.ContractWorkRequired,
                TemporaryWorkRequired = item.TemporaryWorkRequired,
                IsAgencyApplicant = item.IsAgencyApplicant,
                GenderListItemId = item.GenderListItemId,
                RegistrationType = (Lib.People.RegistrationType)item.RegistrationType,
                IsCvScanned = item.IsCvScanned,
                LastCvReceivedDateTime = item.LastCvReceivedDateTime,
                LastFormattedCvDateTime = item.LastFormattedCvDateTime,

                /// Pass through fields from the IApplicantSelectDto - Locations
                LinkedCompanyId = item.LinkedCompanyId,
                LinkedCompanyContactId = item.LinkedCompanyContactId,
                LinkedCompanyName = item.LinkedCompanyName,

                /// Pass through fields from the IApplicantSelectDto - ListItems
                DefaultUrl = item.DefaultUrl,
                StatusName = item.StatusName,
                StatusColour = item.StatusColour,
                TypeName = item.TypeName,

                /// Pass through fields from the IApplicantSelectDto - Telecoms
                DefaultTelephone = item.DefaultTelephone,
                DefaultEmail = item.DefaultEmail,

                /// Pass through fields from the IApplicantSelectDto - Addresses
                PrimaryAddressId = item.PrimaryAddressId,
                PrimaryAddress = item.PrimaryAddress,
                PrimaryPostCode = item.PrimaryPostCode,
                PrimaryGeoLocationId = item.PrimaryGeoLocationId,
                PrimaryLocation = item.PrimaryLocation,

                /// Pass through fields from the IApplicantSelectDto - Placements
                PlacementCompanyId = item.PlacementCompanyId,
                PlacementCompanyContactId = item.PlacementCompanyContactId,
                PlacementCompanyName = item.PlacementCompanyName,
                PlacementContactTitle = item.PlacementContactTitle,
                PlacementContactFirstName = item.PlacementContactFirstName,
                PlacementContactMiddleName = item.PlacementContactMiddleName,
                PlacementContactLastName = item.PlacementContactLastName,
                PlacementJobFunctionName = item.PlacementJobFunctionName,
                PlacementJobTitle = item.PlacementJobTitle,
                PlacementStartDate = item.PlacementStartDate,
                PlacementEndDate = item.PlacementEndDate,
                PlacementWorkType = (Lib.Jobs.WorkType?)item.PlacementWorkType,
                PlacementWorkCapacity = (Lib.Common.WorkCapacity?)item.PlacementWorkCapacity,
                PlacementRecordType = (Lib.Common.PlacementSource?)item.PlacementRecordType,
                PlacementId = item.PlacementId,
                PlacementPaymentInterval = (Lib.Placements.ChargePaymentInterval?)item.PlacementPaymentInterval,
                PlacementPaymentCurrencyId = item.PlacementPaymentCurrencyId,
                PlacementCurrentPayment = item.PlacementCurrentPayment,
                PlacementPaymentCurrency = item.PlacementPaymentCurrency,
                PlacementPaymentCurrencyCode = item.PlacementPaymentCurrencyCode,

                /// Pass through fields from the IApplicantSelectDto - Scheduled Calls
                LastEmailDateTime = item.LastEmailDateTime,
                NextCallDate = item.NextCallDate,

                /// Pass through fields from the IApplicantSelectDto - Pay Rates
                PermanentSalaryRequired = item.PermanentSalaryRequired,
                ContractRateRequired = item.ContractRateRequired,
                ContractRateInterval = (Lib.Placements.ChargePaymentInterval?)item.ContractRateInterval,
                Currency = item.Currency,
                CurrencyId = item.CurrencyId,
                CurrencyCode = item.CurrencyCode,

                /// Pass through fields from the IApplicantSelectDto - Responsible Users
                AssignedOn = item.AssignedOn,
                AssignedUserFirstName = item.AssignedUserFirstName,
                AssignedUserLastName = item.AssignedUserLastName,

                /// Pass through fields from the IApplicantSelectDto - Default Images
                RecordImagePermissionGroup = new Lib.Common.RecordImagePermissionGroup
                {
                    RecordImage = new Lib.Common.RecordImage
                    {
                        ImageDateTime = item.ImageDateTime,
                        ImageDocumentFileId = item.ImageDocumentFileId,
                        ImageDocumentId = item.ImageDocumentId,
                        ImageRecordId = item.ImageRecordId,
                        ImageTableId = (Lib.Common.DramevioTableId?)item.ImageTableId,
                    },
                    ImagePermissionGroupId = item.ImagePermissionGroupId
                },

                /// Pass through fields from the IApplicantSelectDto - Source data
                RecordSource = new RecordSourceItem
                {
                    SourceTableId = (Lib.Common.DramevioTableId?)item.SourceTableId,
                    SourceRecordId = item.SourceRecordId,
                    MediaName = item.MediaName,
                    MediaChannelName = item.MediaChannelName,
                    SourcePersonFirstName = item.SourcePersonFirstName,
                    SourcePersonLastName = item.SourcePersonLastName
                },

                /// Pass through fields from the IApplicantSelectDto - Paging Information
                RowNumber = item.RowNumber,
                RecordCount = item.RecordCount,

                /// Extra fields
                IsCommunicationsLoaded = true,
                LastAccessDateTime = item.LastAccessDateTime
            };

            ((IBaseMainRecord)result).Communications = XmlDataHelper.MapXmlData<ICommunication>(item.CommunicationData);

            // Returns the new instance. By this point Communications has already been assigned
            // through the IBaseMainRecord cast, which has to happen after the initializer because
            // an object initializer can only set members of the object's own type. Each call
            // builds fresh nested image, permission and source objects, so no two results share
            // them.
            return result;
        }
    }
}
