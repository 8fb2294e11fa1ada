namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// Defines the different types of authorisation.
	/// </summary>
	public enum AuthorisationType
	{
		/// <summary>
		/// None is 0 and the default; Contract, at 6, is the highest.
		/// </summary>
		None = 0,
		Timesheets = 1,
		Expenses = 2,
		Job = 3,
		Placement = 4,
		JobOffer = 5,
		Contract = 6
	}
}
