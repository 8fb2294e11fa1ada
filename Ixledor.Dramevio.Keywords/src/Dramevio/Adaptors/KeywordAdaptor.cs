/*
 * Converts keyword data between three shapes: a select DTO row from a listing query, the Keyword
 * business object, and a writable DTO. CreateBusinessObject copies the whole row, including the
 * category name, usage counts, the display and combination flags, the paging values RowNumber and
 * RecordCount, and the aliases parsed from the row's alias XML. The other two methods read and
 * write the same eight editable fields. A business object sent to a DTO and back therefore keeps
 * those eight fields but not the counts, flags or aliases.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class KeywordAdaptor : CommonWorkspaceAdaptor<IKeyword, IKeywordSelectDto, IKeywordDto>
    {
        public override IKeyword CreateBusinessObject(IKeywordSelectDto item)
        {
            // The alias list is assigned after the initializer, through the IKeyword interface,
            // from the XML string in AliasData. XmlDataHelper maps that string to IKeywordAlias
            // items, so the keyword comes back with its aliases already filled in from the same
            // row.
            var k = new Keyword()
            {
                Name = item.Name,
                Description = item.Description,
                LifetimeDays = item.LifetimeDays,
                IsParentCombinable = item.IsParentCombinable,
                IsChildCombinable = item.IsChildCombinable,
                HasStrength = item.HasStrength,
                StrengthRequired = item.StrengthRequired,
                CanDisplayOnWeb = item.CanDisplayOnWeb,
                CanSearchAllKeywords = item.CanSearchAllKeywords,
                CanCombine = item.CanCombine,
                IsPrimaryCombination = item.IsPrimaryCombination,
                AliasCount = item.AliasCount,
                ChildCount = item.ChildCount,
                AssignedCount = item.AssignedCount,
                KeywordCategoryId = item.KeywordCategoryId,
                CategoryName = item.KeywordCategoryName,
                RowNumber = item.RowNumber,
                RecordCount = item.RecordCount
            };
            ((IKeyword)k).Aliases = XmlDataHelper.MapXmlData<IKeywordAlias>(item.AliasData);
            return k;
        }

        /// <summary>
        /// Only the editable fields are copied. CanCombine, CanDisplayOnWeb, the counts,
        /// CategoryName and Aliases are not set here, so code that needs them must build the
        /// keyword through CreateBusinessObject.
        /// </summary>
        public override IKeyword CreateBusinessObjectFromDto(IKeywordDto item)
        {
            return new Keyword {
                        Name = item.Name,
                        Description = item.Description,
                        LifetimeDays = item.LifetimeDays,
                        IsParentCombinable = item.IsParentCombinable,
                        IsChildCombinable = item.IsChildCombinable,
                        HasStrength = item.HasStrength,
                        StrengthRequired = item.StrengthRequired,
                        KeywordCategoryId = item.KeywordCategoryId
            };
        }

        /// <summary>
        /// Uses the same eight fields as CreateBusinessObjectFromDto, so the two methods stay in
        /// step. A field added to one of them needs adding to the other.
        /// </summary>
        public override IKeywordDto CreateDataTransferObject(IKeyword item)
        {
            return new KeywordDto
            {
                Name = item.Name,
                Description = item.Description,
                LifetimeDays = item.LifetimeDays,
                IsParentCombinable = item.IsParentCombinable,
                IsChildCombinable = item.IsChildCombinable,
                HasStrength = item.HasStrength,
                StrengthRequired = item.StrengthRequired,
                KeywordCategoryId = item.KeywordCategoryId
            };
        }
    }
}
