using System.Collections.Generic;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.BusinessLogic
{
    public interface IAccountingEntityManager : IBaseBusinessObjectManager<IAccountingEntity>
    {
        ICollection<IAccountingEntity> Select();
    }
}
