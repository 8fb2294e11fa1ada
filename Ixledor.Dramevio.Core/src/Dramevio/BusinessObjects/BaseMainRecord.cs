/*
 * Base data object for main records. It carries default contact details, the primary address,
 * type, status and category lookups, the access group, and flags for related data. Data-contract
 * members are serialized, while Communications, Addresses and MarketingPreferences are assigned by
 * callers. Some properties are worked out on each read: address lines come from
 * AddressBlockHelper, marketing exclusions from MarketingPreferences, and the access group name
 * and validity from services resolved through IoC and the static user proxy. Setting
 * Communications marks them as loaded, which GetFirstOrDefaultCommunicationIfType checks before it
 * searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Settings.BusinessLogic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Communications;
using Ixledor.Dramevio.Lib.Documents;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.People;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class BaseMainRecord : CommonBusinessObject, IBaseMainRecord
    {
        /// <summary>
        /// Backing field for Communications, kept separate so the setter can also raise the loaded
        /// flag.
        /// </summary>
        private List<ICommunication> _communications;

        /// <summary>
        /// Cache for AccessGroupName: the last name looked up and the group id it was looked up
        /// for.
        /// </summary>
        private string _accessGroupName;
        private int _accessGroupId;

        /// <summary>
        /// Backing fields for the default contact properties, which only get and set them.
        /// </summary>
        private string _defaultEmail;
        private string _defaultUrl;
        private string _defaultTelephone;
        private string _defaultTelephoneExtension;
        private string _defaultMobile;

        [DataMember(Name = "DefaultTelephone")]
        public string DefaultTelephone
        {
            get => _defaultTelephone;
            set => _defaultTelephone = value;
        }

        [DataMember(Name = "DefaultTelephoneExtension")]
        public string DefaultTelephoneExtension
        {
            get => _defaultTelephoneExtension;
            set => _defaultTelephoneExtension = value;
        }

        [DataMember(Name = "DefaultMobile")]
        public string DefaultMobile
        {
            get => _defaultMobile;
            set => _defaultMobile = value;
        }

        /// <summary>
        /// Combines the telephone and its extension through CommunicationHelper.
        /// </summary>
        public string FullDefaultTelephone => CommunicationHelper.FullTelephone(DefaultTelephone, DefaultTelephoneExtension);

        /// <summary>
        /// Static, so one value is shared by every instance; it defaults to "ext", and nothing in
        /// this class reads it.
        /// </summary>
        public static string ExtensionText { get; set; } = "ext";

        [DataMember(Name = "DefaultEmail")]
        public string DefaultEmail
        {
            get => _defaultEmail;
            set => _defaultEmail = value;
        }

        [DataMember(Name = "DefaultUrl")]
        public string DefaultUrl
        {
            get => _defaultUrl;
            set => _defaultUrl = value;
        }

        [DataMember(Name = "AddressCount")]
        public int AddressCount { get; set; }

        [DataMember(Name = "PrimaryAddressId")]
        public int? PrimaryAddressId { get; set; }

        [DataMember(Name = "PrimaryAddress")]
        public string PrimaryAddress { get; set; }

        public AddressType? PrimaryAddressType { get; set; }

        /// <summary>
        /// AddressLine and AddressPostCodeLine give the same text, both built from PrimaryAddress
        /// and PrimaryPostCode.
        /// </summary>
        public string AddressLine => AddressBlockHelper.ToCommaSeparatedLine(PrimaryAddress, PrimaryPostCode);

        public string AddressPostCodeLine => AddressBlockHelper.ToCommaSeparatedLine(PrimaryAddress, PrimaryPostCode);

        /// <summary>
        /// Passes the primary location, address, post code, address name and type to the helper,
        /// which picks the text to show.
        /// </summary>
        public string PrimaryWorkLocation => AddressBlockHelper.PrimaryWorkLocation(PrimaryLocation, PrimaryAddress, PrimaryPostCode, PrimaryAddressName, PrimaryAddressType);

        [DataMember(Name = "PrimaryPostCode")]
        public string PrimaryPostCode { get; set; }

        [DataMember(Name = "PrimaryGeoLocationId")]
        public int? PrimaryGeoLocationId { get; set; }

        [DataMember(Name = "PrimaryLocation")]
        public string PrimaryLocation { get; set; }

        [DataMember(Name = "PrimaryAddressName")]
        public string PrimaryAddressName { get; set; }

        /// <summary>
        /// The DataAdaptor attribute names RecordImageDtoConvertible as the DTO type for this
        /// value.
        /// </summary>
        [DataMember(Name = "RecordImagePermissionGroup")]
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        [DataMember(Name = "IsFavourite")]
        public bool IsFavourite { get; set; }

        [DataMember(Name = "AccessUserGroupId")]
        public int? AccessUserGroupId { get; set; }

        [DataMember(Name = "AccessUserGroupName")]
        public string AccessUserGroupName { get; set; }

        [DataMember(Name = "TypeListItemId")]
        public int? TypeListItemId { get; set; }

        [DataMember(Name = "TypeId")]
        public int? TypeId { get; set; }

        [DataMember(Name = "TypeName")]
        public string TypeName { get; set; }

        [DataMember(Name = "StatusListItemId")]
        public int? StatusListItemId { get; set; }

        [DataMember(Name = "StatusId")]
        public int? StatusId { get; set; }

        [DataMember(Name = "StatusName")]
        public string StatusName { get; set; }

        [DataMember(Name = "StatusColour")]
        public int? StatusColour { get; set; }

        [DataMember(Name = "CategoryListItemId")]
        public int? CategoryListItemId { get; set; }

        [DataMember(Name = "CategoryName")]
        public string CategoryName { get; set; }

        [DataMember(Name = "CategoryColour")]
        public int? CategoryColour { get; set; }

        [DataMember(Name = "JobTitle")]
        public string JobTitle { get; set; }

        [DataMember(Name = "JobType")]
        public JobType JobType { get; set; }

        [DataMember(Name = "Profile")]
        public string Profile { get; set; }

        [DataMember(Name = "ProfileHtml")]
        public string ProfileHtml { get; set; }

        [DataMember(Name = "ArchivedDate")]
        public DateTime? ArchivedDate { get; set; }

        public int AssigneeCount { get; set; }

        public virtual string RecordName => null;

        public virtual string RecordDescription => null;

        /// <summary>
        /// The setter raises IsCommunicationsLoaded even when the value is null, so "loaded but
        /// none" differs from "never loaded".
        /// </summary>
        public List<ICommunication> Communications
        {
            get => _communications;
            set
            {
                _communications = value;
                IsCommunicationsLoaded = true;
            }
        }

        public List<IAddressLink> Addresses { get; set; }

        public bool IsCommunicationsLoaded { get; set; }

        public List<IMarketingPreference> MarketingPreferences { get; set; }

        public bool HasComments { get; set; }

        public bool HasAttachments { get; set; }

        public bool HasRecordGroups { get; set; }

        public bool HasKeywords { get; set; }

        public bool HasRecordOwners { get; set; }

        public bool HasUserFields { get; set; }

        public bool HasApplied { get; set; }

        public bool HasShortlist { get; set; }

        public bool HasSubmissions { get; set; }

        public bool HasInterviews { get; set; }

        public bool HasJobOffers { get; set; }

        public bool HasPlacements { get; set; }

        public string RecordSourceName { get; set; }

        /// <summary>
        /// Each exclusion is true only when a preference of that type exists and is not permitted.
        /// A null list or a missing preference gives false.
        /// </summary>
        public bool ExcludeLetter => GetMarketingPreferenceStatus(MarketingPreferenceTypes.Mail);

        public bool ExcludeEmail => GetMarketingPreferenceStatus(MarketingPreferenceTypes.Email);

        public bool ExcludeSms => GetMarketingPreferenceStatus(MarketingPreferenceTypes.Sms);

        public bool ExcludeCvMarketing => GetMarketingPreferenceStatus(MarketingPreferenceTypes.CvMarketing);

        /// <summary>
        /// Looks up the name only when the id changes. Reading with id 5 resolves IUserGroupManager
        /// and caches group 5's name, a second read with 5 reuses it, and a change to 7 looks up
        /// again. An id with no matching group caches null. When AccessUserGroupId is null, the
        /// name cached for an earlier id is returned unchanged.
        /// </summary>
        public string AccessGroupName
        {
            get
            {
                if (AccessUserGroupId.HasValue)
                {
                    if (AccessUserGroupId.Value != _accessGroupId)
                    {
                        _accessGroupId = AccessUserGroupId.Value;
                        _accessGroupName = IoC.Resolve<IUserGroupManager>().AccessGroups
                            .FirstOrDefault(x => x.Id == AccessUserGroupId.Value)?.Name;
                    }
                }

                return _accessGroupName;
            }
        }

        /// <summary>
        /// With no access group set the record counts as valid. Otherwise it is valid only if the
        /// current user's access group ids, from the static user proxy, contain it.
        /// </summary>
        public bool IsAccessGroupValid
        {
            get
            {
                if (AccessUserGroupId.HasValue)
                {
                    return Common.BusinessObjects.StaticUserProxy.UserProxy.User.UserAccessGroupIds.Contains(AccessUserGroupId.Value);
                }
                return true;
            }
        }

        /// <summary>
        /// Resolved from the IoC container on every read rather than cached.
        /// </summary>
        public int? DefaultCurrencyId => IoC.Resolve<ISettingSuperManager>().DefaultCurrencyId;

        /// <summary>
        /// Uses the first address flagged as primary. It returns that address's Name, then its
        /// Location, then a name built from its AddressType. It gives null when Addresses is null
        /// or has no primary entry.
        /// </summary>
        public string PrimaryLocationDescription
        {
            get
            {
                var location = Addresses?.FirstOrDefault(o => o.IsPrimary);
                if (location == null)
                {
                    return null;
                }
                return location.Name ?? location.Location ?? AddressBlockHelper.AddressTypeToName(location.AddressType);
            }
        }

        /// <summary>
        /// Only the first preference of the given type counts; later entries of the same type are
        /// ignored.
        /// </summary>
        bool GetMarketingPreferenceStatus(MarketingPreferenceTypes type)
        {
            IMarketingPreference pref = MarketingPreferences?.FirstOrDefault(x => x.Preference == type);
            return pref != null && !pref.IsPermitted;
        }

        /// <summary>
        /// Returns null unless communications have been loaded and the list is not null. It scans
        /// for entries with matching TableId, RecordId and RecordType, and when isMobile is set it
        /// skips those that cannot receive SMS. The first match marked IsDefaultBaseType is
        /// returned at once. Without one, the last match wins: non-default matches A then B give B.
        /// </summary>
        public ICommunication GetFirstOrDefaultCommunicationIfType(DramevioTableId tableId, int recordId, CommunicationMethodRecordType recordType, bool isMobile = false)
        {
            if (!IsCommunicationsLoaded)
            {
                return null;
            }

            if (Communications == null)
            {
                return null;
            }

            ICommunication result = null;

            foreach (var communication in Communications)
            {
                if (communication.TableId == tableId && communication.RecordId == recordId)
                {
                    if (communication.RecordType == recordType)
                    {
                        if (isMobile && !communication.CanReceiveSms)
                        {
                            continue;
                        }

                        if (communication.IsDefaultBaseType)
                        {
                            return communication;
                        }
                        // Later non-default matches overwrite earlier ones, which is why the last
                        // one is returned.
                        result = communication;
                    }
                }
            }

            return result;
        }
    }
}
