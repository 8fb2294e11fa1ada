using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects
{
    public interface IKeywordAlias : ICommonBusinessObject
    {
            int KeywordId { get; set; }
        string Name { get; set; }
}
}
