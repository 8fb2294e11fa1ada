using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IBusinessTermsDao : IBaseDataAccessObject<IBusinessTermsDto>
    {
            /// <summary>
        /// Selects the first data from database based on business terms id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        IBusinessTermsSelectDto SelectFirst(int id);
        /// <summary>
        /// Selects the specified table id.
        /// </summary>
        /// <param name="tableId">The table id.</param>
        /// <param name="recordId">The record id.</param>
        /// <param name="workType">Type of the work.</param>
        /// <param name="includeGlobal">if set to <c>true</c> [include global].</param>
        /// <returns></returns>
        ICollection<IBusinessTermsSelectDto> Select(int tableId, int recordId, int? workType, bool includeGlobal);
}
}
