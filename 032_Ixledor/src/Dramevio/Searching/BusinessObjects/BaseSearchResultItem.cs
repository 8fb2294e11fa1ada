using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Base of the rows a search returns: the record with its rank and place in the search.
	/// </summary>
	public abstract class BaseSearchResultItem : BaseMainRecord, IBaseSearchResultItem
	{
	}
}
