/*
 * Converts person records between the select DTO, the plain DTO and the IPerson business object.
 * The fields that both DTO shapes share are copied by CopyDtoToPerson and CopyPersonToDto, and
 * every conversion calls one of them, so a field added to that shared set needs a line in each.
 * The select path then adds display values: default contact details, primary address, image,
 * lookup names and colours, placement pay and linked company. It also adds child collections read
 * from XML data on the DTO. Enums travel as bytes in the DTO and are cast on each side.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Placements;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.Adaptors
{
    public class PersonAdaptor: CommonWorkspaceAdaptor<IPerson, IPersonSelectDto, IPersonDto>
    {
        public override IPerson CreateBusinessObject(IPersonSelectDto item)
        {
            IPerson result = new Person();
            // The select DTO is passed to CopyDtoToPerson as an IPersonDto. The shared fields are
            // filled first, and the select-only assignments below only add to them.
            CopyDtoToPerson(item, result);

            // Default email, telephone and URL and the primary address and location fields exist
            // only on the select DTO and are copied as they are.
            result.DefaultEmail = item.DefaultEmail;
            result.DefaultTelephone = item.DefaultTelephone;
            result.DefaultUrl = item.DefaultUrl;
            result.AddressCount = item.AddressCount;
            result.PrimaryAddressId = item.PrimaryAddressId;
            result.PrimaryAddress = item.PrimaryAddress;
            result.PrimaryPostCode = item.PrimaryPostCode;
            result.PrimaryGeoLocationId = item.PrimaryGeoLocationId;
            result.PrimaryLocation = item.PrimaryLocation;
            result.GenderName = item.GenderName;
            // The image group and its RecordImage are always created, even when every image field
            // is null, so this path never leaves RecordImagePermissionGroup null. ImageTableId
            // stays null when absent and is otherwise cast to DramevioTableId.
            result.RecordImagePermissionGroup = new RecordImagePermissionGroup
            {
                RecordImage = new RecordImage
                {
                    ImageDateTime = item.ImageDateTime,
                    ImageDocumentFileId = item.ImageDocumentFileId,
                    ImageDocumentId = item.ImageDocumentId,
                    ImageRecordId = item.ImageRecordId,
                    ImageTableId = item.ImageTableId == null ? null : (DramevioTableId?)item.ImageTableId
                },
                ImagePermissionGroupId = item.ImagePermissionGroupId
            };
            // Lookup names and colours for type, status, category, career level and access group
            // are display values. CopyPersonToDto does not write them back.
            result.IsFavourite = item.IsFavourite;
            result.AccessUserGroupName = item.AccessUserGroupName;
            result.TypeName = item.TypeName;
            result.StatusName = item.StatusName;
            result.StatusColour = item.StatusColour;
            result.CategoryName = item.CategoryName;
            result.CategoryColour = item.CategoryColour;
            result.PlacementCurrentPayment = item.PlacementCurrentPayment;
            result.PlacementPaymentCurrencyId = item.PlacementPaymentCurrencyId;
            // A null interval stays null; any other value is cast to ChargePaymentInterval.
            result.PlacementPaymentInterval = item.PlacementPaymentInterval == null ? null : (ChargePaymentInterval)item.PlacementPaymentInterval;
            result.PlacementPaymentCurrency = item.PlacementPaymentCurrency;
            result.LinkedCompanyContactId = item.LinkedCompanyContactId;
            result.LinkedCompanyId = item.LinkedCompanyId;
            result.LinkedCompanyName = item.LinkedCompanyName;
            result.LinkedJobTitle = item.LinkedJobTitle;
            result.CareerLevelListItemId = item.CareerLevelListItemId;
            result.CareerLevelName = item.CareerLevelName;
            result.RecruitmentExclusionStatus = (RecruitmentExclusionStatus) item.RecruitmentExclusionStatus;
            result.ArchivedDate = item.ArchivedDate;

            // Contacts, marketing preferences, communications and addresses are each mapped from
            // an XML payload on the select DTO, using XmlDataHelper.MapXmlData with the target
            // interface as the type argument.
            result.Contacts = XmlDataHelper.MapXmlData<ICompanyContact>(item.ContactData);
            result.MarketingPreferences = XmlDataHelper.MapXmlData<IMarketingPreference>(item.MarketingPreferenceData);
            result.Communications = XmlDataHelper.MapXmlData<ICommunication>(item.CommunicationData);
            // IsCommunicationsLoaded is set only on this path, right after Communications is
            // assigned. Objects built from the plain DTO do not set it.
            result.IsCommunicationsLoaded = true;
            result.Addresses = XmlDataHelper.MapXmlData<IAddressLink>(item.AddressData);
            
            
            return result;
        }

        public override IPerson CreateBusinessObjectFromDto(IPersonDto item)
        {
            // Builds a person from the plain DTO with only the shared fields. The display values,
            // collections and image group that CreateBusinessObject sets stay unset.
            IPerson result = new Person();
            CopyDtoToPerson(item, result);

            return result;
        }

        public override IPersonDto CreateDataTransferObject(IPerson item)
        {
            // Copies the shared fields into a new PersonDto. Display values and collections on the
            // person are not written to the DTO.
            IPersonDto result = new PersonDto();
            CopyPersonToDto(item, result);

            return result;
        }

        /// <summary>
        /// Writes into a caller-supplied person rather than creating one, so it overwrites these
        /// properties on an existing instance. Byte enum codes from the DTO are cast to their enum
        /// types, so a NoticeInterval of 3 becomes the NoticeType member whose underlying value is
        /// 3.
        /// </summary>
        public void CopyDtoToPerson(IPersonDto dto, IPerson person)
        {
            person.AccessUserGroupId = dto.AccessUserGroupId;
            person.Title = dto.Title;
            person.FirstName = dto.FirstName;
            person.MiddleName = dto.MiddleName;
            person.LastName = dto.LastName;
            person.NextAvailableDate = dto.NextAvailableDate;
            person.NoticePeriod = dto.NoticePeriod;
            person.NoticeInterval = (NoticeType)dto.NoticeInterval;
            person.AvailabilityType = (AvailabilityType)dto.AvailabilityType;
            person.Profile = dto.Profile;
            person.ProfileHtml = dto.ProfileHtml;
            person.ShortComment = dto.ShortComment;
            person.ShortCommentType = (ShortCommentType)dto.ShortCommentType;
            person.LastImmediateAvailableDate = dto.LastImmediateAvailableDate;
            person.PrimaryNationalityId = dto.PrimaryNationalityId;
            person.SecondaryNationalityId = dto.SecondaryNationalityId;
            person.TypeListItemId = dto.TypeListItemId;
            person.WarningText = dto.WarningText;
            person.StatusListItemId = dto.StatusListItemId;
            person.PreferredCommunicationMethod = (PreferredCommunicationMethodType)dto.PreferredCommunicationMethod;
            person.LastContactedDateTime = dto.LastContactedDateTime;
            person.GenderListItemId = dto.GenderListItemId;
            person.RegistrationType = (RegistrationType)dto.RegistrationType;
            person.IsCvScanned = dto.IsCvScanned;
            person.KnownAs = dto.KnownAs;
            person.InactiveStartDate = dto.InactiveStartDate;
            person.InactiveEndDate = dto.InactiveEndDate;
            person.PrimaryQualifiedDate = dto.PrimaryQualifiedDate;
            person.BirthDay = dto.BirthDay;
            person.BirthMonth = dto.BirthMonth;
            person.BirthYear = dto.BirthYear;
            person.JobTitle = dto.JobTitle;
            person.RecruitmentExclusionStatus = (RecruitmentExclusionStatus)dto.RecruitmentExclusionStatus;
            person.InactiveStatusNotes = dto.InactiveStatusNotes;
            person.RecruitmentExclusionStatus = (RecruitmentExclusionStatus)dto.RecruitmentExclusionStatus;
            person.ArchivedDate = dto.ArchivedDate;
        }

        /// <summary>
        /// Mirrors CopyDtoToPerson and casts each enum back to byte, so enum values above 255
        /// cannot be held by the DTO. It also copies CreatedUserId, which CopyDtoToPerson does not
        /// read back.
        /// </summary>
        public void CopyPersonToDto(IPerson person, IPersonDto dto)
        {
            dto.AccessUserGroupId = person.AccessUserGroupId;
            dto.Title = person.Title;
            dto.FirstName = person.FirstName;
            dto.MiddleName = person.MiddleName;
            dto.LastName = person.LastName;
            dto.NextAvailableDate = person.NextAvailableDate;
            dto.NoticePeriod = person.NoticePeriod;
            dto.NoticeInterval = (byte)person.NoticeInterval;
            dto.AvailabilityType = (byte)person.AvailabilityType;
            dto.Profile = person.Profile;
            dto.ProfileHtml = person.ProfileHtml;
            dto.ShortComment = person.ShortComment;
            dto.ShortCommentType = (byte)person.ShortCommentType;
            dto.LastImmediateAvailableDate = person.LastImmediateAvailableDate;
            dto.PrimaryNationalityId = person.PrimaryNationalityId;
            dto.SecondaryNationalityId = person.SecondaryNationalityId;
            dto.TypeListItemId = person.TypeListItemId;
            dto.WarningText = person.WarningText;
            dto.StatusListItemId = person.StatusListItemId;
            dto.PreferredCommunicationMethod = (byte)person.PreferredCommunicationMethod;
            dto.LastContactedDateTime = person.LastContactedDateTime;
            dto.GenderListItemId = person.GenderListItemId;
            dto.RegistrationType = (byte)person.RegistrationType;
            dto.IsCvScanned = person.IsCvScanned;
            dto.KnownAs = person.KnownAs;
            dto.InactiveStartDate = person.InactiveStartDate;
            dto.InactiveEndDate = person.InactiveEndDate;
            dto.PrimaryQualifiedDate = person.PrimaryQualifiedDate;
            dto.BirthDay = person.BirthDay;
            dto.BirthMonth = person.BirthMonth;
            dto.BirthYear = person.BirthYear;
            dto.JobTitle = person.JobTitle;
            dto.RecruitmentExclusionStatus = (byte)person.RecruitmentExclusionStatus;
            dto.InactiveStatusNotes = person.InactiveStatusNotes;
            dto.RecruitmentExclusionStatus = (byte)person.RecruitmentExclusionStatus;
            dto.ArchivedDate = person.ArchivedDate;
            dto.CreatedUserId = person.CreatedUserId;
        }
    }
}
