using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.SqlStopWord.BusinessObjects
{
    public interface ISqlStopWord : ICommonBusinessObject
    {
        string StopWord { get; }
    }
}
