namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Stored by number; a value above NotSet is set.
	/// </summary>
	public enum WorkLocationArrangement
	{
		NotSet = 0,
		Unknown = 0,
		Onsite = 1,
		Remote = 2,
		Both = 3
	}
}
