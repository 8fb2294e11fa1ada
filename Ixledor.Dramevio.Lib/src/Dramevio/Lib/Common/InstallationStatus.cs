namespace Ixledor.Dramevio.Lib.Common
{
	public enum InstallationStatus
	{
		/// <summary>
		/// NotStarted is 0; Completed, at 4, is the highest.
		/// </summary>
		NotStarted = 0,
		InProgress = 1,
		InstallationError = 2,
		UpdatingAgent = 3,
		Completed = 4
	}
}
