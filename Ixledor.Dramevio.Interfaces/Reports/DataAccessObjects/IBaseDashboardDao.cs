using Ixledor.Common.Interfaces.DataAccessObjects;

namespace Ixledor.Dramevio.Interfaces.Reports.DataAccessObjects
{
    public interface IBaseDashboardDao : IDataAccessObject
    {
    }
}
