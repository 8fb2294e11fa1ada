using System.Collections.Generic;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.SqlStopWord.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.SqlStopWord.BusinessLogic
{
    public interface ISqlStopWordManager : IBaseBusinessObjectManager<ISqlStopWord>
    {
        ICollection<ISqlStopWord> Select();
    }
}
