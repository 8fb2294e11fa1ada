namespace Ixledor.Dramevio.Lib.Placements
{
	public enum ContractPeriodAutoExpireOption
	{
		Manual = 0
	}
}
