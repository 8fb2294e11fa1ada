using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Communications;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ICommunicationMethod : ICommonBusinessObject
    {
            CommunicationMethodRecordType RecordType { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        CommunicationMethodSystemType SystemType { get; set; }
        string CompareText { get; set; }
        bool CanReceiveSms { get; set; }
}
}
