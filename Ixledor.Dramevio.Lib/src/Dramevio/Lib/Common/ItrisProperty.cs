/*
 * Names record properties by implicit number, Name being 0 and Address 7.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioProperty
	{
		Name,
		Company,
		CompanyName,
		Department,
		Industry,
		Sector,
		Contact,
		Address
	}
}
