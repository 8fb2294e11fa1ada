using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ISearchAssigneeParameters
    {
        ISearchListOption RecordOwnerList { get; set; }
        SearchAssigneeType AssigneeType { get; set; }
    }
}
