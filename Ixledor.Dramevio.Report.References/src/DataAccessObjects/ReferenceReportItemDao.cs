/*
 * Runs the reference report's stored procedures: Select and SelectById both call
 * rp_ReferencesSelect, one with the full filter and paging set and one with only an id, while
 * SelectApplicantIds calls rp_ReferencesApplicantIdsSelect and returns its single scalar as a
 * string. Each call also sends the current user's id, taken when the DAO is constructed. Execute
 * is given ReferenceReportItemSelectDto as the concrete row type.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Report.References.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Report.References.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Report.References.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.Report.References.DataAccessObjects
{
    public class ReferenceReportItemDao : BaseDataAccessObject, IReferenceReportItemDao
    {
        /// <summary>
        /// The user id is read once here from StaticUserProxy and is null when no user is set.
        /// </summary>
        public ReferenceReportItemDao(IDataProxy dataProxy)
            : base(dataProxy, StaticUserProxy.UserProxy.User?.Id)
        { }

        public ICollection<IReferenceReportItemSelectDto> Select(string createdUserIds, DateTime? createdFromDate, DateTime? createdToDate,
            bool isRequested, DateTime? requestedFromDate, DateTime? requestedToDate, byte referenceStatus, DateTime? receivedFromDate, DateTime? receivedToDate, int startRowNumber,
            int endRowNumber)
        {
            // Parameter names must match the procedure's parameters; referenceStatus is the status
            // enum's byte value and the two row numbers bound the page.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserIds", createdUserIds),
                new DataParameter("CreatedFromDate", createdFromDate),
                new DataParameter("CreatedToDate", createdToDate),
                 new DataParameter("IsRequested", isRequested),
                 new DataParameter("RequestedFromDate", requestedFromDate),
                 new DataParameter("RequestedToDate", requestedToDate),
                 new DataParameter("ReferenceStatus", referenceStatus),
                 new DataParameter("ReceivedFromDate", receivedFromDate),
                 new DataParameter("ReceivedToDate", receivedToDate),
                new DataParameter("UserId", this.UserId),
                new DataParameter("StartRowNumber", startRowNumber),
                new DataParameter("EndRowNumber", endRowNumber)
            };

            return Execute<IReferenceReportItemSelectDto, ReferenceReportItemSelectDto>("rp_ReferencesSelect", parameters, CommandType.StoredProcedure);
        }

        public ICollection<IReferenceReportItemSelectDto> SelectById(int id)
        {
            // Only Id and UserId are sent; the filter and paging parameters are not sent at all.
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id),
                new DataParameter("UserId", this.UserId)
            };

            return Execute<IReferenceReportItemSelectDto, ReferenceReportItemSelectDto>("rp_ReferencesSelect", parameters, CommandType.StoredProcedure);
        }

        public string SelectApplicantIds(string createdUserIds, DateTime? createdFromDate, DateTime? createdToDate,
            bool isRequested, DateTime? requestedFromDate, DateTime? requestedToDate, byte referenceStatus, DateTime? receivedFromDate, DateTime? receivedToDate)
        {
            IList<IDataParameter> parameters = new List<IDataParameter>
            {
                new DataParameter("CreatedUserIds", createdUserIds),
                new DataParameter("CreatedFromDate", createdFromDate),
                new DataParameter("CreatedToDate", createdToDate),
                new DataParameter("IsRequested", isRequested),
                new DataParameter("RequestedFromDate", requestedFromDate),
                new DataParameter("RequestedToDate", requestedToDate),
                new DataParameter("ReferenceStatus", referenceStatus),
                new DataParameter("ReceivedFromDate", receivedFromDate),
                new DataParameter("ReceivedToDate", receivedToDate),
                new DataParameter("UserId", this.UserId)
            };
            // Same filter list as Select without the row bounds; the scalar result is cast
            // straight to string, so a null result stays null.
            return (string)base.ExecuteScalar("rp_ReferencesApplicantIdsSelect", parameters, CommandType.StoredProcedure);
        }
    }
}
