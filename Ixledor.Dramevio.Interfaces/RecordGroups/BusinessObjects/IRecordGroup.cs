using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects
{
    public interface IRecordGroup
    {
            RecordGroupRecordType RecordType { get; set; }
}
}
