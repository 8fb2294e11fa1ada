using System;
using System.Collections.Generic;
using System.Data;

using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;


namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Implements the ICvMarketingEventDao interface to provide data access for CvMarketingEvent records
    /// </summary>
    public class CvMarketingEventDao : BaseDataAccessObject<ICvMarketingEventDto, CvMarketingEventDto>, ICvMarketingEventDao
    {
        /// <summary>
        /// Create a new instance of the CvMarketingEventDao
        /// </summary>
        /// <param name="dataProxy"></param>
        public CvMarketingEventDao(IDataProxy dataProxy)
            : base(dataProxy)
        {
        }

        #region ICvMarketingEventDao Members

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
        public ICollection<ICvMarketingEventSelectDto> Select(int? id, int? userId, int? companyContactId, DateTime? dateFrom, DateTime? dateTo, int? companyId, int? maxRows)
        {
            // Every filter is sent even when null. How null and MaxRows are handled is left to the
            // procedure.
            IList<IDataParameter> parameters = new List<IDataParameter>();

            // A non-null id picks a single event. The other filters are still sent alongside it.
            parameters.Add(new DataParameter("Id", id));
            parameters.Add(new DataParameter("UserId", userId));
            parameters.Add(new DataParameter("CompanyContactId", companyContactId));
            // DateFrom and DateTo are passed as given, with no check here that DateFrom precedes
            // DateTo.
            parameters.Add(new DataParameter("DateFrom", dateFrom));
            parameters.Add(new DataParameter("DateTo", dateTo));
            parameters.Add(new DataParameter("CompanyId", companyId));
            parameters.Add(new DataParameter("MaxRows", maxRows));

            return Execute<ICvMarketingEventSelectDto, CvMarketingEventSelectDto>("ip_CvMarketingEventSelect", parameters);
        }

        #endregion

        #region IDataAccessObject Members

        /// <summary>
        /// Inserts the specified CvMarketingEvent to the database.
        /// </summary>
        /// <param name="dto">CvMarketingEvent to be inserted.</param>
        /// <returns>True if CvMarketingEvent is inserted.</returns>
        public override bool Insert(ICvMarketingEventDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();

            // Insert does not send RecordStatus, unlike Update, so a new event's status comes from
            // the procedure rather than from the dto.
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId));
            parameters.Add(new DataParameter("Name", dto.Name));
            parameters.Add(new DataParameter("LeadId", dto.LeadId));

            // The new identity returned by the procedure is stored on the dto. Only a positive
            // value counts as success.
            dto.Id = ExecuteScalar<int>("ip_CvMarketingEventInsert", parameters);

            return (dto.Id > 0);
        }

        /// <summary>
        /// Updates the specified CvMarketingEvent to the database.
        /// </summary>
        /// <param name="dto">CvMarketingEvent to be updated.</param>
        /// <returns>True if CvMarketingEvent is updated.</returns>
        public override bool Update(ICvMarketingEventDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();

            // Update sends Name and LeadId but no CreatedUserId, so the creator recorded at insert
            // is not changed by this call.
            parameters.Add(new DataParameter("Id", dto.Id));
            parameters.Add(new DataParameter("RecordStatus", dto.RecordStatus));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId));
            parameters.Add(new DataParameter("Name", dto.Name));
            parameters.Add(new DataParameter("LeadId", dto.LeadId));

            return (ExecuteNonQuery("ip_CvMarketingEventUpdate", parameters));
        }

        /// <summary>
        /// Deletes the specified CvMarketingEvent from the database.
        /// </summary>
        /// <param name="dto">CvMarketingEvent to be deleted.</param>
        /// <returns>True if CvMarketingEvent is deleted.</returns>
        public override bool Delete(ICvMarketingEventDto dto)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>();

            // Deletion is by Id alone.
            parameters.Add(new DataParameter("Id", dto.Id));

            return (ExecuteNonQuery("ip_CvMarketingEventDelete", parameters));
        }

        #endregion
    }
}
