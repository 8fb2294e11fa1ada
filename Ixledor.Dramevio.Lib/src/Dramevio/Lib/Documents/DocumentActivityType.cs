namespace Ixledor.Dramevio.Lib.Documents
{
	public enum DocumentActivityType
	{
		None = 0,
		UndoCheckedOut = 1,
		CheckedOut = 2,
		CheckedIn = 3,
		MarkedToDelete = 4,
		Opened = 5,
		Rollback = 6
	}
}
