/*
 * Ordered list of location search items. It exposes the first item's id, the last item's parent
 * id, and the item names joined by commas.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using Ixledor.Common.Interfaces.BusinessObjects.LocationSearch;

namespace Ixledor.Common.BusinessObjects.LocationSearch
{
	public class LocationSearchList : ILocationSearchList
    {
		#region Fields
		private Collection<ILocationSearchItem> _items;
		#endregion

		#region Constructor
		public LocationSearchList()
		{
			_items = new Collection<ILocationSearchItem>();
		}
		#endregion

		#region Properties
		public ICollection<ILocationSearchItem> Items => _items;

		/// <summary>
		/// An empty list gives 0.
		/// </summary>
		public int TopId => _items.Count == 0 ? 0 : _items[0].Id;

		/// <summary>
		/// An empty list gives 0 rather than null. Otherwise the result is the last item's
		/// ParentId, which may itself be null.
		/// </summary>
		public int? EndParentId => _items.Count == 0 ? 0 : _items[Items.Count - 1].ParentId;
		#endregion

		#region Object Overrides
		public override string ToString()
		{
			StringBuilder sb = new();

			for (int i = 0, j = _items.Count; i < j; i++)
			{
				// A separator follows every name except the last, so names A, B, C become "A, B,
				// C". An empty list gives an empty string.
				if (i < j - 1)
                {
                    sb.Append(_items[i].Name + ", ");
                }
				else
                {
                    sb.Append(_items[i].Name);
                }
			}

			return sb.ToString();
		}
		#endregion
	}
}
