namespace Ixledor.Dramevio.Lib.Common
{
	public enum PersonSubmissionAgreementStatus
	{
		NoAgreement = 0,
		Open = 1
	}
}
