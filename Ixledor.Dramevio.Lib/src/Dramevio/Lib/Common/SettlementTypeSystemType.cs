namespace Ixledor.Dramevio.Lib.Common
{
	public enum SettlementTypeSystemType
	{
		Undefined = 0
	}
}
