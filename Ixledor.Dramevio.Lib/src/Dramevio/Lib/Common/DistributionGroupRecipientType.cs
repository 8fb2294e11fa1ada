/*
 * Recipient kinds with implicit values 0 to 5; each has a display name in
 * DistributionGroupRecipientDictionaries.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DistributionGroupRecipientType
	{
		User,
		UserGroup,
		Team,
		Division,
		Department,
		Address
	}
}
