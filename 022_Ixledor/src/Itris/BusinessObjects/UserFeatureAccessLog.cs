using Ixledor.Common.BusinessObjects;
using Ixledor.Itris.Interfaces.BusinessObjects;
using Ixledor.Itris.Lib.Common;

namespace Ixledor.Itris.BusinessObjects
{
	/// <summary>
	/// One row per user, feature and record. AccessCount holds the running total for that
	/// combination.
	/// </summary>
	public class UserFeatureAccessLog: CommonBusinessObject, IUserFeatureAccessLog
	{
		public int UserId { get; set; }
		public ItrisFeature FeatureId { get; set; }
		public int RecordId { get; set; }
		public int AccessCount { get; set; }
	}
}
