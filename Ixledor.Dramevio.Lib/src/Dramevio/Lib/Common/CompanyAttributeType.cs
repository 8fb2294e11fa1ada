/*
 * Company attribute kinds, with Other as the zero default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum CompanyAttributeType
	{
		Other = 0,
		Benefit = 1,
		Onboarding = 2
	}
}
