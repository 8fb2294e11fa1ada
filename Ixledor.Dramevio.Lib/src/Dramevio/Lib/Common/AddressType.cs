/*
 * Address kinds; RegisteredAddress is an alias of Registered (6), and NotSet is an alias of Other
 * (0), the default.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum AddressType
	{
		Other = 0,
		Home = 1,
		Business = 2,
		Branch = 3,
		HeadOffice = 4,
		Site = 5,
		Registered = 6,
		RegisteredAddress = Registered,
		NotSet = Other,
		Person = 7,
		OtherObject = 8
	}
}
