using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// search result
	/// </summary>
	public class SearchRecordResult : CommonBusinessObject, ISearchRecordResult
	{
		/// <summary>
		/// Gets or sets the search id.
		/// </summary>
		/// <value>The search id.</value>
		public int SearchId { get; set; }

		/// <summary>
		/// Gets or sets the temporary search id.
		/// </summary>
		/// <value>The temporary search id.</value>
		public int? TemporarySearchId { get; set; }

		/// <summary>
		/// Gets or sets the search result count.
		/// </summary>
		/// <value>The search result count.</value>
		public int SearchResultCount { get; set; }

		/// <summary>
		/// Gets or sets the total search result.
		/// </summary>
		/// <value>The total search result count.</value>
		public int TotalResult { get; set; }

		/// <summary>
		/// Gets or sets the total record count.
		/// </summary>
		/// <value>The total record count.</value>
		public int TotalRecordCount { get; set; }

		/// <summary>
		/// Gets or sets the min rank.
		/// </summary>
		/// <value>The min rank.</value>
		public int MinRank { get; set; }

		/// <summary>
		/// Gets or sets the max rank.
		/// </summary>
		/// <value>The max rank.</value>
		public int MaxRank { get; set; }

		/// <summary>
		/// Gets or sets the search table number.
		/// </summary>
		/// <value>The search table number.</value>
		public int SearchTableNumber { get; set; }
	}
}
