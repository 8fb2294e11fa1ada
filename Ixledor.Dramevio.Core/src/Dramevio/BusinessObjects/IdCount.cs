using Ixledor.Dramevio.Interfaces.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// Combination of an Id and a count
	/// </summary>
	public class IdCount : IIdCount
	{
		/// <summary>
		/// An Id for an object
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// A count
		/// </summary>
		public int Count { get; set; }
	}
}
