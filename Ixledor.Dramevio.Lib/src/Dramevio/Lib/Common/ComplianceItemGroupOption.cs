/*
 * Group rules start at 1, so zero matches none; Minimum is an alias of MinimumNumber (2).
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ComplianceItemGroupOption
	{
		All = 1,
		MinimumNumber = 2,
		Minimum = MinimumNumber
	}
}
