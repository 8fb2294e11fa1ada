namespace Ixledor.Dramevio.Lib.Common
{
	public enum ApplicationUpgradeStatus
	{
		/// <summary>
		/// NotUpgrading is 0, so an unset status means no upgrade.
		/// </summary>
		NotUpgrading = 0, // Not upgrading, no upgrades needed
		UpgradeToday = 1, // Upgrade released today, will be forced at the end of the day
		UpgradeSoon = 2, // Upgrade available now, but not forced
		UpgradeNow = 3 // Application scheduled for upgrade, upgrade now
	}
}
