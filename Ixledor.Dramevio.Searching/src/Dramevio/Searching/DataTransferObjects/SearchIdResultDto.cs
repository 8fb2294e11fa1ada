using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;

namespace Ixledor.Dramevio.Searching.DataTransferObjects
{
    public class SearchIdResultDto : CommonDataTransferObject, ISearchIdResultDto
    {
    }
}
