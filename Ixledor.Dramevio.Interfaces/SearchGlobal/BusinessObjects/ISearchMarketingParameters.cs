using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchMarketingParameters
    {
            int? CheckEmailMarketingValue { get; }
        int? CheckCvMarketingValue { get; }
        int? CheckPostMarketingValue { get; }
        int? CheckSmsMarketingValue { get; }
        DateTime? CheckConsentFromDate { get; }
        DateTime? CheckConsentToDate { get; }
        /// <summary>
        /// Never null. True in expiry mode, false in current-state mode.
        /// </summary>
        bool? AndOrOption { get; }
}
}
