/*
 * Reference rules numbered 0 to 2; ContinuousPeriod is an alias of Continuous (0).
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ComplianceReferenceOption
	{
		Continuous = 0,
		MinimumNumber = 1,
		ContinuousPeriod = Continuous,
		MostRecent = 2
	}
}
