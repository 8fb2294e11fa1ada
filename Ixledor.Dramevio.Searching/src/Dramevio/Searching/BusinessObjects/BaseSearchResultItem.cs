using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Base of the rows a search returns: the record found, with its rank, status and place in the
	/// search's result table.
	/// </summary>
	public abstract class BaseSearchResultItem : BaseMainRecord, IBaseSearchResultItem
	{
		public int TableId { get; set; }

		public int RecordId { get; set; }

		public int SearchRecordId { get; set; }

		public int Rank { get; set; }

		public SearchResultStatus SearchStatus { get; set; }

		public int RowNumber { get; set; }

		public int FilteredCount { get; set; }

		public decimal? Distance { get; set; }

		public decimal? Latitude { get; set; }

		public decimal? Longitude { get; set; }

		public bool IsMarketingAllowed { get; set; }

		/// <summary>
		/// The name the result is listed by; each kind of result gives its own.
		/// </summary>
		public virtual string DisplayName => null;
	}
}
