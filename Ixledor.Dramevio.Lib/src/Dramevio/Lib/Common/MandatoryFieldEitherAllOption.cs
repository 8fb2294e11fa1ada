namespace Ixledor.Dramevio.Lib.Common
{
	public enum MandatoryFieldEitherAllOption
	{
		Either = 0,
		All = 1,
		Any = 2,
		Both = 3
	}
}
