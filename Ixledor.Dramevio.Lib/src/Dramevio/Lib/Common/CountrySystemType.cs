namespace Ixledor.Dramevio.Lib.Common
{
	public enum CountrySystemType
	{
		UnitedKingdom = 0
	}
}
