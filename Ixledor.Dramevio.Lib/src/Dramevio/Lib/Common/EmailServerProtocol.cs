namespace Ixledor.Dramevio.Lib.Common
{
	public enum EmailServerProtocol
	{
		/// <summary>
		/// None is 0; the three protocols are 1 to 3.
		/// </summary>
		None = 0,
		SMTP = 1,
		POP3 = 2,
		IMAP = 3,
		Smtp = SMTP,
		NotDefined = None
	}
}
