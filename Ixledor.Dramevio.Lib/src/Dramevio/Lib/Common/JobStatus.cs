namespace Ixledor.Dramevio.Lib.Common
{
	public enum JobStatus
	{
		Open = 0,
		/// <summary>
		/// The job record reads an open job as Active (a null status counts as active too), and the
		/// submission warnings read it as Open; both read the same status type, so the two are one value.
		/// </summary>
		Active = Open
	}
}
