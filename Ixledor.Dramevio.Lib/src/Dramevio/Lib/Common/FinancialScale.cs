namespace Ixledor.Dramevio.Lib.Common
{
	public enum FinancialScale
	{
		/// <summary>
		/// Undefined is 0, the value before a scale is chosen.
		/// </summary>
		Undefined = 0,
		Markup = 1,
		Margin = 2,
		Fixed = 3
	}
}
