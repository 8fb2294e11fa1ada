using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface ICvMarketingEventDao : IBaseDataAccessObject<ICvMarketingEventDto>
    {
        /// <summary>
        /// Select the CvMarketingEvents matching the specified filters, or the one with the specified CvMarketingEvent Id
        /// </summary>
        /// <param name="id"></param>
        /// <param name="userId"></param>
        /// <param name="companyContactId"></param>
        /// <param name="dateFrom"></param>
        /// <param name="dateTo"></param>
        /// <param name="companyId"></param>
        /// <param name="maxRows"></param>
        /// <returns></returns>
        ICollection<ICvMarketingEventSelectDto> Select(int? id, int? userId, int? companyContactId, DateTime? dateFrom, DateTime? dateTo, int? companyId, int? maxRows);
    }
}
