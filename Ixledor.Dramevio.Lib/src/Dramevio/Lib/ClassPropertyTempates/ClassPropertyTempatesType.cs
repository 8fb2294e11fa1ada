/*
 * Two template kinds with implicit values, so None is 0 and is the default.
 */
namespace Ixledor.Dramevio.Lib.ClassPropertyTempates
{
	public enum ClassPropertyTempatesType
	{
		None,
		UserSettings
	}
}
