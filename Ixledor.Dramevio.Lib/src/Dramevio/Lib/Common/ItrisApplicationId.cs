/*
 * Numbers the applications that can identify themselves: core tools take 1 to 6 and the rest start
 * at 100.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DramevioApplicationId
	{
		None = 0,
		Dramevio = 1,
		DramevioManagementUtility = 2,
		DramevioReporter = 3,
		DataImporter = 4,
		OutlookAddIn = 5,
		DramevioLauncher = 6,
		CustomerSpecific = 100,
		DatPack = 101,
		/// <summary>
		/// Alias that shares value 2 with DramevioManagementUtility, so the two names compare
		/// equal.
		/// </summary>
		ManagementUtility = DramevioManagementUtility,
		LicenceManagement = 102,
		Maintenance = 103,
		RestrictedFunctionality = 104,
		Assembler = 105
	}
}
