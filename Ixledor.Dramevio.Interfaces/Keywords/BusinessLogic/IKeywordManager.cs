using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Enums;
using System;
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

        /// <summary>
        /// Returns a list of <see cref="IKeyword"/> from the database.
        /// </summary>
        /// <param name="keywordCategoryId"></param>
        /// <param name="associatedTableId"></param>
        /// <param name="includeAssigned"></param>
        /// <param name="startRowNumber"></param>
        /// <param name="endRowNumber"></param>
        /// <param name="keywordCategoryIds"></param>
        /// <param name="sortColumn"></param>
        /// <param name="sortOrder"></param>
        /// <param name="filterName"></param>
        /// <param name="createdOnDate"></param>
        /// <returns></returns>
        ICollection<IKeyword> Select(int? keywordCategoryId = null, DramevioTableId? associatedTableId = null, bool includeAssigned = false, int? startRowNumber = null, int? endRowNumber = null, string keywordCategoryIds = null, int? sortColumn = null, SortOrder sortOrder = SortOrder.Ascending, string filterName = null, DateTime? createdOnDate = null);
}
}
