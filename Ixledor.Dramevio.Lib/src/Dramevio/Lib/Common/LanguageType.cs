namespace Ixledor.Dramevio.Lib.Common
{
	public enum LanguageType
	{
		Business = 1,
		Support = 2
	}
}
