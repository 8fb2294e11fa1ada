namespace Ixledor.Itris.Lib.Common
{
	/// <summary>
	/// Core applications are numbered from 1; values from 100 up are kept apart from them.
	/// </summary>
	public enum ItrisApplicationId
	{
		None = 0,
		Itris = 1,
		ItrisManagementUtility = 2,
		ItrisReporter = 3,
		DataImporter = 4,
		OutlookAddIn = 5,
		ItrisLauncher = 6,
		/// <summary>
		/// CustomerSpecific and DatPack start at 100, which leaves 7 to 99 free for further core
		/// applications.
		/// </summary>
		CustomerSpecific = 100,
		DatPack = 101,
	}
}
