/*
 * Holds one row of dashboard figures: a display name, an optional month and year, paired counts,
 * floats and averages, an optional byte value named Enum and an active flag, over the shared base
 * fields.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Reports.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class BaseDashboardSelectDto : CommonDataTransferObject, IBaseDashboardSelectDto
    {
        #region Public Properties

        public string DisplayName { get; set; }
        public int? Month { get; set; }
        public int? Year { get; set; }
        /// <summary>
        /// Every figure is nullable, so a row can leave out any measure it does not carry.
        /// </summary>
        public int? Count1 { get; set; }
        public int? Count2 { get; set; }
        public double? Float1 { get; set; }
        public double? Float2 { get; set; }
        public int? AverageInt1 { get; set; }
        public int? AverageInt2 { get; set; }
        public byte? Enum { get; set; }
        public bool? IsActive { get; set; }

        #endregion
    }
}
