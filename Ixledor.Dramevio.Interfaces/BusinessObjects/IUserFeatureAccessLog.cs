using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IUserFeatureAccessLog : ICommonBusinessObject
    {
            int UserId { get; set; }
        DramevioFeature FeatureId { get; set; }
        int RecordId { get; set; }
        int AccessCount { get; set; }
}
}
