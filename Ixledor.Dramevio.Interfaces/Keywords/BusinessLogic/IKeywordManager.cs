using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic
{
    public interface IKeywordManager : IBaseBusinessObjectManager<IKeyword>
    {
            /// <summary>
        /// Returns true if the supplied workspace contains a database duplicate,
        /// false otherwise.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        bool CheckForDuplicates(IKeyword item);
        /// <summary>
        /// Finds all items that belong to the given category
        /// </summary>
        /// <param name="categoryId"></param>
        /// <returns></returns>
        ICollection<IKeyword> ItemByCategoryId(int categoryId);
        /// <summary>
        /// Returns a <see cref="IKeyword"/> object from the cache
        /// based on its name.
        /// </summary>
        /// <param name="name">The name of the object to search for.</param>
        /// <returns></returns>
        IKeyword ItemByName(string name);
        /// <summary>
        /// Assigns the supplied categories to their correct keywords.
        /// </summary>
        /// <param name="categories"></param>
        void AssignCategories(IList<IKeywordCategory> categories);
}
}
