/*
 * Maps links that attach a keyword, and a combined category and keyword, to a record named by a
 * table id and a record id, with a start date and a strength. The table id is an int in both DTO
 * shapes and a DramevioTableId enum in the business object, and the adaptor casts it in each
 * direction. Only the select path copies LifetimeDays, the keyword and category names and
 * descriptions, and the four flags. The other two methods carry just the eight stored fields.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    public class KeywordRecordLinkAdaptor : CommonWorkspaceAdaptor<IKeywordRecordLink, IKeywordRecordLinkSelectDto, IKeywordRecordLinkDto>
    {
        /// <summary>
        /// The stored table id is an integer and is cast to DramevioTableId; an integer with no
        /// named member still casts without error.
        /// </summary>
        public override IKeywordRecordLink CreateBusinessObject(IKeywordRecordLinkSelectDto item)
        {
            // The names, descriptions and flags are joined-in values from the query, and
            // LifetimeDays is copied from the row rather than worked out here.
            return new KeywordRecordLink
            {
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                KeywordCategoryId = item.KeywordCategoryId,
                KeywordId = item.KeywordId,
                CombinedKeywordCategoryId = item.CombinedKeywordCategoryId,
                CombinedKeywordId = item.CombinedKeywordId,
                StartDate = item.StartDate,
                Strength = item.Strength,
                LifetimeDays = item.LifetimeDays,
                KeywordName = item.KeywordName,
                CombinedKeywordCategoryDescription = item.CombinedKeywordCategoryDescription,
                CombinedKeywordCategoryName = item.CombinedKeywordCategoryName,
                CombinedKeywordDescription = item.CombinedKeywordDescription,
                CombinedKeywordName = item.CombinedKeywordName,
                KeywordCategoryName = item.KeywordCategoryName,
                KeywordCategoryDescription = item.KeywordCategoryDescription,
                CanDisplayOnWeb = item.CanDisplayOnWeb,
                CanSearchAllKeywords = item.CanSearchAllKeywords,
                CanCombine = item.CanCombine,
                IsPrimaryCombination = item.IsPrimaryCombination
            };
        }

        /// <summary>
        /// TableId is cast with the same unchecked cast as in CreateBusinessObject. An integer with
        /// no named member becomes an unnamed enum value instead of raising an error.
        /// </summary>
        public override IKeywordRecordLink CreateBusinessObjectFromDto(IKeywordRecordLinkDto item)
        {
            return new KeywordRecordLink {
                TableId = (DramevioTableId)item.TableId,
                RecordId = item.RecordId,
                KeywordCategoryId = item.KeywordCategoryId,
                KeywordId = item.KeywordId,
                CombinedKeywordCategoryId = item.CombinedKeywordCategoryId,
                CombinedKeywordId = item.CombinedKeywordId,
                StartDate = item.StartDate,
                Strength = item.Strength
            };
        }

        /// <summary>
        /// The int cast reverses the enum cast. For example, a table id of 7 read from a DTO
        /// becomes (DramevioTableId)7 and is written back here as 7, whether or not the enum names
        /// it.
        /// </summary>
        public override IKeywordRecordLinkDto CreateDataTransferObject(IKeywordRecordLink item)
        {
            return new KeywordRecordLinkDto
            {
                TableId = (int)item.TableId,
                RecordId = item.RecordId,
                KeywordCategoryId = item.KeywordCategoryId,
                KeywordId = item.KeywordId,
                CombinedKeywordCategoryId = item.CombinedKeywordCategoryId,
                CombinedKeywordId = item.CombinedKeywordId,
                StartDate = item.StartDate,
                Strength = item.Strength
            };
        }
    }
}
