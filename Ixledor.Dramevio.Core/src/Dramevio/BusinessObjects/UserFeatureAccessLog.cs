/*
 * Records how many times one user accessed one feature for one record, as a count stored next to
 * the user, feature and record ids.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	public class UserFeatureAccessLog: CommonBusinessObject, IUserFeatureAccessLog
	{
		public int UserId { get; set; }
		public DramevioFeature FeatureId { get; set; }
		public int RecordId { get; set; }
		public int AccessCount { get; set; }
	}
}
