using System.Collections.Generic;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessLogic
{
    public interface IKeywordCategoryManager : IBaseBusinessObjectManager<IKeywordCategory>
    {
            bool CheckForDuplicates(IKeywordCategory keywordCategory);
        /// <summary>
        /// Assign the other category objects to each category based upon the parent category id
        /// </summary>
        void AssignAllCategories();

        ICollection<IKeywordCategory> Select();
}
}
