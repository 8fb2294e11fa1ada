/*
 * Compliance group scopes numbered 0 to 3, with Global as the default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum ComplianceGroupType
	{
		Global = 0,
		Template = 1,
		Company = 2,
		JobFunction = 3
	}
}
