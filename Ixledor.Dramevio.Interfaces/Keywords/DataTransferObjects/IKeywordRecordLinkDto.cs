using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordRecordLinkDto : ICommonDataTransferObject
    {
            ///<summary>
        /// Access to the TableId field
        ///</summary>
        int TableId { get; set; }
        ///<summary>
        /// Access to the RecordId field
        ///</summary>
        int RecordId { get; set; }
        ///<summary>
        /// Access to the KeywordCategoryId field
        ///</summary>
        int? KeywordCategoryId { get; set; }
        ///<summary>
        /// Access to the KeywordId field
        ///</summary>
        int KeywordId { get; set; }
        ///<summary>
        /// Access to the CombinedKeywordCategoryId field
        ///</summary>
        int? CombinedKeywordCategoryId { get; set; }
        ///<summary>
        /// Access to the CombinedKeywordId field
        ///</summary>
        int? CombinedKeywordId { get; set; }
        ///<summary>
        /// Access to the StartDate field
        ///</summary>
        DateTime? StartDate { get; set; }
        ///<summary>
        /// Access to the Strength field
        ///</summary>
        decimal Strength { get; set; }
}
}
