/*
 * Per-person job alert settings: whether alerts go by SMS, by email or both, and the interval
 * between them.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class JobAlertOptions : CommonBusinessObject, IJobAlertOptions
	{
		public int PersonId { get; set; }

		public bool IsSentBySms { get; set; }

		public bool IsSentByEmail { get; set; }

		public IntervalType JobAlertInterval { get; set; }
	}
}
