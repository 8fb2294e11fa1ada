using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.SmsSettingProvider
{
    public interface IDramevioSmsProviderConfigurationData
    {
            /// <summary>
        /// Defaults of 5 days, and of 4 weeks below, apply to instances built with new.
        /// </summary>
        int UserAssociationDays { get; set; }
        bool IsDefaultRecipientsAllLive { get; set; }
        /// <summary>
        /// May be null; RecipientCount treats null as zero recipients.
        /// </summary>
        List<int> DefaultRecipientUserIdList { get; set; }
        bool AutoAddComment { get; set; }
        /// <summary>
        /// Needs both a provider other than None and a non-empty ApiKey; UserName and Password play
        /// no part.
        /// </summary>
        bool IsConfigured { get; }
}
}
