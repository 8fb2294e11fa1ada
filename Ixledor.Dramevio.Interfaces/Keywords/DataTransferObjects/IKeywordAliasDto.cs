using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordAliasDto : ICommonDataTransferObject
    {
            ///<summary>
        /// Access to the KeywordId field
        ///</summary>
        int KeywordId { get; set; }
        ///<summary>
        /// Access to the Name field
        ///</summary>
        string Name { get; set; }
}
}
