using System.Collections.Generic;
using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IGlobalSettingIdAssignment : IBasePropertyChangedObject
    {
            /// <summary>
        /// Administrator User Id List
        /// </summary>
        IList<int> AdministratorUserIdList { get; set; }
        /// <summary>
        /// Applied Source Id
        /// </summary>
        int? DefaultAppliedSourceId { get; set; }
        /// <summary>
        /// Shortlisting Source Id
        /// </summary>
        int? DefaultShortlistingSourceId { get; set; }
        /// <summary>
        /// CV Sent Source Id
        /// </summary>
        int? DefaultCvSentSourceId { get; set; }
        /// <summary>
        /// Marketing Source Id
        /// </summary>
        int? DefaultMarketingSourceId { get; set; }
        /// <summary>
        /// Applied Status Id
        /// </summary>
        int? DefaultAppliedStatusId { get; set; }
        /// <summary>
        /// Shortlisting Status Id
        /// </summary>
        int? DefaultShortlistingStatusId { get; set; }
        /// <summary>
        /// CV Sent Status Id
        /// </summary>
        int? DefaultCvSentStatusId { get; set; }
        /// <summary>
        /// Marketing Status Id
        /// </summary>
        int? DefaultMarketingStatusId { get; set; }
}
}
