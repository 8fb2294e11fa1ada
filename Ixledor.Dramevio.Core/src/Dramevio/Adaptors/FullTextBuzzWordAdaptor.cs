/*
 * Converts full-text buzzword records between select rows, DTOs and business objects, copying the
 * same three fields each way. Both read paths keep BuzzWord exactly as stored, and only the write
 * path alters it, by trimming.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Adaptors
{
    /// <summary>
    /// Full-text buzzword mapper; only the write path changes the data.
    /// </summary>
    public class FullTextBuzzWordAdaptor : CommonWorkspaceAdaptor<IFullTextBuzzWord, IFullTextBuzzWordSelectDto, IFullTextBuzzWordDto>
    {
        /// <summary>
        /// The stored BuzzWord is taken verbatim, padding included.
        /// </summary>
        public override IFullTextBuzzWord CreateBusinessObject(IFullTextBuzzWordSelectDto item)
        {
            return new FullTextBuzzWord
            {
                BuzzWord = item.BuzzWord,
                SearchText = item.SearchText,
                SearchDataLastUpdateDateTime = item.SearchDataLastUpdateDateTime
            };
        }

        public override IFullTextBuzzWord CreateBusinessObjectFromDto(IFullTextBuzzWordDto item)
        {
            return new FullTextBuzzWord
            {
                BuzzWord = item.BuzzWord,
                SearchText = item.SearchText,
                SearchDataLastUpdateDateTime = item.SearchDataLastUpdateDateTime
            };
        }

        public override IFullTextBuzzWordDto CreateDataTransferObject(IFullTextBuzzWord item)
        {
            // Trim strips leading and trailing white space, so "  sales " is written as "sales"
            // and a later read returns the trimmed form; SearchText is not trimmed, and a null
            // BuzzWord makes Trim throw NullReferenceException.
            return new FullTextBuzzWordDto
            {
                BuzzWord = item.BuzzWord.Trim(),
                SearchText = item.SearchText,
                SearchDataLastUpdateDateTime = item.SearchDataLastUpdateDateTime
            };
        }
    }
}
