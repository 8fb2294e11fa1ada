namespace Ixledor.Dramevio.Lib.Documents
{
	public enum ApplicantFileType
	{
	}
}
