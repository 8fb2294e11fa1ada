using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchRestrictionParameters
    {
            /// <summary>
        /// Gets or sets the status of the is restricted from recruitment.
        /// </summary>
        bool? IsRestrictedFromRecruitment { get; set; }
        /// <summary>
        /// Gets search param IsRestrictedFromCompanyContact.
        /// </summary>
        bool? SearchIsRestrictedFromCompanyContact { get; }
        /// <summary>
        /// Gets search param CompanyId.
        /// </summary>
        int? SearchCompanyId { get; }
        /// <summary>
        /// Gets search param ContactId.
        /// </summary>
        int? SearchContactId { get; }
        /// <summary>
        /// Gets or sets status of the Is Within Rebate Period.
        /// </summary>
        bool? IsWithinRebatePeriod { get; set; }
        /// <summary>
        /// Gets or sets status of the Is Within Grace Period.
        /// </summary>
        bool? IsWithinGracePeriod { get; set; }
        /// <summary>
        /// Gets or sets status of the HasLiveJobOffer.
        /// </summary>
        bool? HasLiveJobOffer { get; set; }
        /// <summary>
        /// Gets or sets status of the HasLiveInterview.
        /// </summary>
        bool? HasLiveInterview { get; set; }
        /// <summary>
        /// Gets or sets status of the HasLiveCvSubmission.
        /// </summary>
        bool? HasLiveCvSubmission { get; set; }
}
}
