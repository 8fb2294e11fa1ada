/*
 * Holds the SMS provider settings, serialized as a data contract: provider, credentials, default
 * recipients, comment and association options, retention, and message-length limits. The maximum
 * length, the configured check and the recipient count are computed from these values and are not
 * serialized. The four length limits have private setters and change only together through
 * SetSingleMessageLength.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Ixledor.Common.Lib.Enums.Sms;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.SmsSettingProvider;

namespace Ixledor.Dramevio.BusinessObjects.SmsSettingProvider
{
    [DataContract]
    public class DramevioSmsProviderConfigurationData : IDramevioSmsProviderConfigurationData
    {

        /// <summary>
        /// The wire name ProviderConfiguration differs from the property name. It must stay as it
        /// is for existing payloads to keep reading.
        /// </summary>
        [DataMember(Name = "ProviderConfiguration")]
        public SmsProvider Provider { get; set; }

        [DataMember(Name = "VirtualNumber")]
        public string VirtualNumber { get; set; }

        [DataMember(Name = "UserName")]
        public string UserName { get; set; }

        [DataMember(Name = "Password")]
        [DefaultValue(null)]
        public string Password { get; set; }

        [DataMember(Name = "ApiKey")]
        [DefaultValue(null)]
        public string ApiKey { get; set; }

        [IgnoreDataMember]
        public int MaximumMessageLength
        {
            get
            {
                // Only TheSMSWorks has a limit, 612. Every other listed provider returns 0. Any
                // value not listed throws ArgumentOutOfRangeException, so a new SmsProvider member
                // needs a case here.
                switch (Provider)
                {
                    case SmsProvider.TheSMSWorks:
                        return 612;
                    case SmsProvider.None:
                    case SmsProvider.Alfanet:
                    case SmsProvider.Planetekk:
                    case SmsProvider.Active24:
                    case SmsProvider.SmsGateway:
                        return 0;
                    default:
                        throw new System.ArgumentOutOfRangeException();
                }
            }
        }

        [DataMember(Name ="DefaultRecipientUserIdList")]
        public List<int> DefaultRecipientUserIdList { get; set; }

        [DataMember(Name = "AutoAddComment")]
        public bool AutoAddComment { get; set; }

        /// <summary>
        /// Property initializers such as 5 here, 4 for RetentionWeeks and true for the flags apply
        /// on construction only. Data contract deserialization skips them, so a payload missing
        /// these members leaves them 0 or false.
        /// </summary>
        [DataMember(Name = "UserAssociationDays")]
        public int UserAssociationDays { get; set; } = 5;

        [DataMember(Name = "IsMultiDirectional")]
        [DefaultValue(true)]
        public bool IsMultiDirectional { get; set; } = true;

        /// <summary>
        /// Requires a provider other than None and a non-empty ApiKey. A user name and password
        /// without an API key count as not configured.
        /// </summary>
        public bool IsConfigured => Provider != SmsProvider.None && !string.IsNullOrEmpty(ApiKey);

        [DataMember(Name = "IsDefaultRecipientsAllLive")]
        [DefaultValue(true)]
        public bool IsDefaultRecipientsAllLive { get; set; } = true;

        [DataMember(Name = "RetentionWeeks")]
        public int RetentionWeeks { get; set; } = 4;

        [DataMember(Name = "SingleMessageLength")]
        public int SingleMessageLength { get; private set; }

        [DataMember(Name = "LongSingleMessageLength")]
        public int LongSingleMessageLength { get; private set; }

        [DataMember(Name = "SingleUnicodeMessageLength")]
        public int SingleUnicodeMessageLength { get; private set; }

        [DataMember(Name = "LongSingleUnicodeMessageLength")]
        public int LongSingleUnicodeMessageLength { get; private set; }

        /// <summary>
        /// Returns 0 when the list is null, so callers need no null check.
        /// </summary>
        [IgnoreDataMember]
        public int RecipientCount => DefaultRecipientUserIdList?.Count ?? 0;

        /// <summary>
        /// Sets all four limits in one call. No range or order checks are made, so zero or negative
        /// values are stored as passed.
        /// </summary>
        public void SetSingleMessageLength(int singleMessageLength, int longSingleMessageLength, int singleUnicodeMessageLength, int longSingleUnicodeMessageLength)
        {
            SingleMessageLength = singleMessageLength;
            LongSingleMessageLength = longSingleMessageLength;

            SingleUnicodeMessageLength = singleUnicodeMessageLength;
            LongSingleUnicodeMessageLength = longSingleUnicodeMessageLength;
        }
    }
}
