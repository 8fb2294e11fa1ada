namespace Ixledor.Dramevio.Lib.Common
{
	public enum ExpensePaySource
	{
		/// <summary>
		/// Customer is 0, so an unset source reads as Customer.
		/// </summary>
		Customer = 0,
		Agency = 1
	}
}
