using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Itris.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Itris.BusinessObjects
{
	/// <summary>
	/// Per-person alert settings. SMS and email are independent flags, so both or neither may be
	/// set.
	/// </summary>
	public class JobAlertOptions : CommonBusinessObject, IJobAlertOptions
	{
		public int PersonId { get; set; }

		public bool IsSentBySms { get; set; }

		public bool IsSentByEmail { get; set; }

		public IntervalType JobAlertInterval { get; set; }
	}
}
