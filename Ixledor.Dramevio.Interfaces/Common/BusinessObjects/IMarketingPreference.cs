using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IMarketingPreference : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            DramevioTableId TableId { get; set; }
        int RecordId { get; set; }
        MarketingPreferenceTypes Preference { get; set; }
        bool OptionState { get; set; }
        DateTime? ExpiryDate { get; set; }
        int? ExpiryMonths { get; set; }
        string Notes { get; set; }
        /// <summary>
        /// Before expiry, or with no expiry date, the result is the inverse of OptionState. Once
        /// ExpiryDate is before today, OptionState itself is returned.
        /// </summary>
        bool IsPermitted { get; }
}
}
