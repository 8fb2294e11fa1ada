/*
 * Business kinds. Paye is 1 and the later members count up implicitly to TradingEntity at 9; None
 * is an alias of Unknown (0).
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum BusinessType
	{
		Unknown = 0,
		Paye = 1,
		LimitedCompany,
		SelfEmployed,
		UmbrellaCompany,
		Partnership,
		LimitedLiabilityPartnership,
		Overseas,
		SoleTrader,
		TradingEntity,
		None = Unknown
	}
}
