using System.Collections.ObjectModel;

namespace Ixledor.Common.Wpf.Lib.Helpers
{
    public static class ObservableCollectionHelper
    {
        /// <summary>
        /// Puts the item at the index back in its place, so the views bound to the collection show
        /// it again; false for an index outside the collection.
        /// </summary>
        public static bool RefreshItemByIndex<T>(ObservableCollection<T> items, int index)
        {
            if (index < 0 || index >= items.Count)
                return false;

            items[index] = items[index];
            return true;
        }
    }
}
