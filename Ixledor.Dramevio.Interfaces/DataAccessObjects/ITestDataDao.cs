using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface ITestDataDao : IDataAccessObject
    {
            ICollection<ITestDataSelectDto> Select(int rowCount);
}
}
