namespace Ixledor.Dramevio.Lib.Common
{
	public enum InvoiceStatusSystemType
	{
		Draft = 0
	}
}
