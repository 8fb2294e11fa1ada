/*
 * Converts keyword categories between a select row, the KeywordCategory business object and a
 * writable DTO. Each category can point to a parent category through ParentKeywordCategoryId. The
 * select row also carries the parent's name and description and counts of child categories and
 * keywords, and only CreateBusinessObject copies these. The other two methods copy the seven
 * stored fields: the parent id, the name and description, and the four flags CanCombine,
 * CanDisplayOnWeb, IsPrimaryCombination and CanSearchAllKeywords.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class KeywordCategoryAdaptor : CommonWorkspaceAdaptor<IKeywordCategory, IKeywordCategorySelectDto, IKeywordCategoryDto>
    {
        /// <summary>
        /// The parent name and description and the two counts come only from the query row. A
        /// category built here and later passed through CreateDataTransferObject loses them.
        /// </summary>
        public override IKeywordCategory CreateBusinessObject(IKeywordCategorySelectDto item)
        {
            return new KeywordCategory
            {
                ParentKeywordCategoryId = item.ParentKeywordCategoryId,
                Name = item.Name,
                Description = item.Description,
                CanCombine = item.CanCombine,
                CanDisplayOnWeb = item.CanDisplayOnWeb,
                IsPrimaryCombination = item.IsPrimaryCombination,
                CanSearchAllKeywords = item.CanSearchAllKeywords,
                ParentKeywordCategoryName = item.ParentKeywordCategoryName,
                ParentKeywordCategoryDescription = item.ParentKeywordCategoryDescription,
                ChildCount = item.ChildCount,
                KeywordCount = item.KeywordCount
            };
        }

        /// <summary>
        /// The four flags are copied along with the parent id. A category saved from a DTO keeps
        /// its combination and display settings, unlike a keyword, whose adaptor drops those flags
        /// on this path.
        /// </summary>
        public override IKeywordCategory CreateBusinessObjectFromDto(IKeywordCategoryDto item)
        {
            return new KeywordCategory {
                ParentKeywordCategoryId = item.ParentKeywordCategoryId,
                Name = item.Name,
                Description = item.Description,
                CanCombine = item.CanCombine,
                CanDisplayOnWeb = item.CanDisplayOnWeb,
                IsPrimaryCombination = item.IsPrimaryCombination,
                CanSearchAllKeywords = item.CanSearchAllKeywords
            };
        }

        public override IKeywordCategoryDto CreateDataTransferObject(IKeywordCategory item)
        {
            return new KeywordCategoryDto
            {
                ParentKeywordCategoryId = item.ParentKeywordCategoryId,
                Name = item.Name,
                Description = item.Description,
                CanCombine = item.CanCombine,
                CanDisplayOnWeb = item.CanDisplayOnWeb,
                IsPrimaryCombination = item.IsPrimaryCombination,
                CanSearchAllKeywords = item.CanSearchAllKeywords
            };
        }
    }
}
