using Ixledor.Common.Interfaces.BusinessObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects
{
    public interface IKeyword : ICommonBusinessObject
    {
        string Name { get; set; }
            string Description { get; set; }
        int? LifetimeDays { get; set; }
        bool IsParentCombinable { get; set; }
        bool IsChildCombinable { get; set; }
        bool HasStrength { get; set; }
        bool StrengthRequired { get; set; }
        int? KeywordCategoryId { get; set; }
        int? AliasCount { get; set; }
        int? ChildCount { get; set; }
        string CategoryName { get; set; }
        List<IKeywordAlias> Aliases { get; set; }
        IKeywordCategory Category { get; set; }
}
}
