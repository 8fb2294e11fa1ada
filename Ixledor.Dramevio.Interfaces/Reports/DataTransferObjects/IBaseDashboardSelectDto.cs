using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Reports.DataTransferObjects
{
    public interface IBaseDashboardSelectDto : ICommonDataTransferObject
    {
            string DisplayName { get; set; }
        /// <summary>
        /// Month and Year are nullable so a row can stand for a total not split by period.
        /// </summary>
        int? Month { get; set; }
        int? Year { get; set; }
        int? Count1 { get; set; }
        int? Count2 { get; set; }
        double? Float1 { get; set; }
        double? Float2 { get; set; }
        int? AverageInt1 { get; set; }
        int? AverageInt2 { get; set; }
        byte? Enum { get; set; }
        bool? IsActive { get; set; }
}
}
