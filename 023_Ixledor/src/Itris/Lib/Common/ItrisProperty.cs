namespace Ixledor.Itris.Lib.Common
{
	/// <summary>
	/// There are no explicit values, so the numbers depend on declaration order; inserting a member
	/// shifts every member after it.
	/// </summary>
	public enum ItrisProperty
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
