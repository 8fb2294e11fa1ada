using System.Collections.Generic;
using Ixledor.Dramevio.Interfaces.People.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Placements.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>
	/// What a placement takes over from its person: the trade details.
	/// </summary>
	public class PlacementPersonData : IPlacementPersonData
	{
		public List<IPersonTradeDetail> TradeDetails { get; set; }
	}
}
