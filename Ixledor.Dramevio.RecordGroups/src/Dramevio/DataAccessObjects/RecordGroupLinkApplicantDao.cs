/*
 * Reads the applicants linked to record groups through two stored procedures, forwarding filter,
 * paging and sort values as named input parameters to the inherited Execute helper. Both reads add
 * the current user's Id from the static UserProxy, and there is no option to leave it out. The
 * company and contact link readers follow the same shape, with their own key in place of PersonId.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;
using Ixledor.Dramevio.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;
using static Ixledor.Common.BusinessObjects.StaticUserProxy;

namespace Ixledor.Dramevio.DataAccessObjects
{
    public class RecordGroupLinkApplicantDao : BaseDataAccessObject, IRecordGroupLinkApplicantDao
    {
        /// <summary>
        /// The data proxy has no default here, so callers must pass one.
        /// </summary>
        public RecordGroupLinkApplicantDao(IDataProxy dataProxy) : base(dataProxy, null) { }

        /// <summary>
        /// Every argument is forwarded unchanged, nulls included, so the defaults decide an omitted
        /// value: no group, link or person key, no row bounds, flag option 0, sort column 0, sort
        /// order 1, and archived links included. flagFilterIdList is passed as one string without
        /// parsing.
        /// </summary>
        public ICollection<IRecordGroupLinkApplicantSelectDto> Select(int? recordGroupId = null, int? id = null, int? personId = null, int? startRowNumber = null, int? endRowNumber = null, string flagFilterIdList = null, int flagFilterOption = 0, int sortColumn = 0, int sortOrder = 1, DateTime? addedAfterDateTime = null, bool includeArchived = true)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>()
            {
                new DataParameter("RecordGroupId", recordGroupId, ParameterDirection.Input),
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("PersonId", personId, ParameterDirection.Input),
                new DataParameter("StartRowNumber", startRowNumber, ParameterDirection.Input),
                new DataParameter("EndRowNumber", endRowNumber, ParameterDirection.Input),
                new DataParameter("SortColumn", sortColumn, ParameterDirection.Input),
                new DataParameter("SortOrder", sortOrder, ParameterDirection.Input),
                new DataParameter("FlagFilterIdList", flagFilterIdList, ParameterDirection.Input),
                new DataParameter("FlagFilterOption", flagFilterOption, ParameterDirection.Input),
                new DataParameter("UserId", UserProxy.User.Id, ParameterDirection.Input),
                new DataParameter("AddedAfterDateTime", addedAfterDateTime, ParameterDirection.Input),
                new DataParameter("IncludeArchived", includeArchived, ParameterDirection.Input)
            };
            return Execute<IRecordGroupLinkApplicantSelectDto, RecordGroupLinkApplicantSelectDto>("ip_RecordGroupLinkApplicantSelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Takes a required group Id and calls a separate procedure with only that Id and the user
        /// Id. It still returns the same select DTO type as Select, so callers can treat both
        /// results alike.
        /// </summary>
        public ICollection<IRecordGroupLinkApplicantSelectDto> SelectBasic(int recordGroupId)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>()
            {
                new DataParameter("RecordGroupId", recordGroupId, ParameterDirection.Input),
                new DataParameter("UserId", UserProxy.User.Id, ParameterDirection.Input)
            };
            return Execute<IRecordGroupLinkApplicantSelectDto, RecordGroupLinkApplicantSelectDto>("ip_RecordGroupApplicantBasicSelect", parameterList, CommandType.StoredProcedure);
        }
    }
}
