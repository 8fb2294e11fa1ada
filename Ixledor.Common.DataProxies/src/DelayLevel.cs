/*
 * Rates a delay on a three-step scale from best to worst.
 */
namespace Ixledor.Common.DataProxies
{
	public enum DelayLevel
	{
		Good,
		Poor,
		Bad
	}
}
