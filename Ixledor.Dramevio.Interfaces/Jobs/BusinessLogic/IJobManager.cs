using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface IJobManager
    {
        /// <summary>
        /// Selects only a single record from the database.
        /// </summary>
        /// <param name="id">primary Key of record to select</param>
        /// <param name="userId">user make the select</param>
        /// <param name="currencyId">currency to optionally convert financial values to</param>
        /// <param name="isApi">isApi</param>
        /// <returns></returns>
        IJob SelectFirst(int id, int? userId, int? currencyId, bool isApi = false);
    }
}
