/*
 * Carries one dashboard row: a display name, an optional month and year turned into a
 * first-of-month date, and generic nullable counts, floats, averages, a byte value and an active
 * flag.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Reports.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class BaseDashboard : CommonBusinessObject, IBaseDashboard
    {
        public string DisplayName { get; set; }

        public int? Month { get; set; }

        public int? Year { get; set; }

        /// <summary>
        /// First day of the month; Month outside 1–12 or Year outside 1–9999 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public System.DateTime? Date
        {
            get
            {
                // Both parts are needed, so Year set with Month null gives null, while Month 3
                // with Year set gives the first of March of that year.
                if (!Year.HasValue || !Month.HasValue)
                {
                    return null;
                }
                return new System.DateTime(Year.Value, Month.Value, 1);
            }
        }

        public int? Count1 { get; set; }

        public int? Count2 { get; set; }

        public double? Float1 { get; set; }

        public double? Float2 { get; set; }

        public int? AverageInt1 { get; set; }

        public int? AverageInt2 { get; set; }

        public byte? Enum { get; set; }

        public bool? IsActive { get; set; }
    }
}
