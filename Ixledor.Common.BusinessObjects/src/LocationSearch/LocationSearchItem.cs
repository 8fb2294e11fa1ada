/*
 * One node of a location hierarchy: its id, optional parent id, depth level, name and location
 * type, all as plain settable properties.
 */
using Ixledor.Common.Interfaces.BusinessObjects.LocationSearch;

namespace Ixledor.Common.BusinessObjects.LocationSearch
{
	public class LocationSearchItem : ILocationSearchItem
    {
		#region Properties
		public int Id { get; set; }

		public int? ParentId { get; set; }

        public int Level { get; set; }

        public string Name { get; set; }

        public string LocationType { get; set; }
        #endregion
	}
}
