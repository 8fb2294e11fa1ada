using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Reports.BusinessObjects
{
    public interface IBaseDashboard : ICommonBusinessObject
    {
            /// <summary>
        /// First day of the month; Month outside 1–12 or Year outside 1–9999 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        DateTime? Date { get; }
        int? Year { get; set; }
        int? Month { get; set; }
        int? Count1 { get; set; }
        int? Count2 { get; set; }
}
}
