using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IMarketingPreferenceManager
    {
            ICollection<IMarketingPreference> AllDirtyItems { get; }
}
}
