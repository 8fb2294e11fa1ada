using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects
{
    public interface IKeywordCategory : ICommonBusinessObject
    {
            int? ParentKeywordCategoryId { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        bool CanCombine { get; set; }
        bool CanDisplayOnWeb { get; set; }
        bool IsPrimaryCombination { get; set; }
        bool CanSearchAllKeywords { get; set; }
        /// <summary>
        /// Builds the path from root to this node. For example, root "A", child "B" and this "C"
        /// give "A &gt; B &gt; C". The parent chain must end in null, or the loop never ends.
        /// </summary>
        string BreadCrumb { get; }
        IKeywordCategory ParentCategory { get; set; }
}
}
