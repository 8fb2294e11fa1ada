using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IAccountingEntityDao : IBaseDataAccessObject<IAccountingEntityDto>
    {
            /// <summary>
        /// Select that will return all records
        /// </summary>
        /// <returns>An object collection</returns>
        ICollection<IAccountingEntitySelectDto> Select();
        /// <summary>
        /// Get the count of timesheets for an accounting entity
        /// </summary>
        /// <param name="accountingEntityId">Entity to check</param>
        /// <returns>Count of submitted timesheets</returns>
        int GetTimesheetCountForAccountingEntityId(int accountingEntityId);
}
}
