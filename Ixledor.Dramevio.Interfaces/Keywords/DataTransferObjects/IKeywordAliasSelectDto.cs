using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Keywords.DataTransferObjects
{
    public interface IKeywordAliasSelectDto : ICommonDataTransferObject, IKeywordAliasDto
    {
}
}
