using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <summary>
    /// Keyword-to-record link; the combined category and keyword ids are nullable, so a link need
    /// not have a combination.
    /// </summary>
    public class KeywordRecordLinkDto : CommonDataTransferObject, IKeywordRecordLinkDto
    {
        #region Public Properties

        ///<summary>
        /// Access to the TableId field
        ///</summary>
        public int TableId { get; set; }

        ///<summary>
        /// Access to the RecordId field
        ///</summary>
        public int RecordId { get; set; }

        ///<summary>
        /// Access to the KeywordCategoryId field
        ///</summary>
        public int? KeywordCategoryId { get; set; }

        ///<summary>
        /// Access to the KeywordId field
        ///</summary>
        public int KeywordId { get; set; }

        ///<summary>
        /// Access to the CombinedKeywordCategoryId field
        ///</summary>
        public int? CombinedKeywordCategoryId { get; set; }

        ///<summary>
        /// Access to the CombinedKeywordId field
        ///</summary>
        public int? CombinedKeywordId { get; set; }

        ///<summary>
        /// Access to the StartDate field
        ///</summary>
        public DateTime? StartDate { get; set; }

        ///<summary>
        /// Access to the Strength field
        ///</summary>
        public decimal Strength { get; set; }

        #endregion
    }
}
