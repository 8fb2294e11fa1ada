using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Settings.BusinessLogic
{
    public interface IBaseReportSelectParameters
    {
            /// <summary>
        /// Filter. FromDate
        /// </summary>
        DateTime? FromDate { get; set; }
        /// <summary>
        /// Filter. ToDate
        /// </summary>
        DateTime? ToDate { get; set; }
        /// <summary>
        /// Filter. sales user ids
        /// </summary>
        IList<int> CreatedUserIds { get; set; }
}
}
