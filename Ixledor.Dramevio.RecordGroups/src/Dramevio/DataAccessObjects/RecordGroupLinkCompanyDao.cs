/*
 * Reads company links of record groups through two stored procedures, passing named input
 * parameters to the inherited Execute helper and getting back RecordGroupLinkCompanySelectDto
 * results under their interface type. Each read sends the current UserProxy user's Id, with no
 * opt-out. Its structure matches the applicant and contact link readers, with CompanyId as the
 * entity key.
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
    public class RecordGroupLinkCompanyDao : BaseDataAccessObject, IRecordGroupLinkCompanyDao
    {
        /// <summary>
        /// The data proxy is required here, and the base receives null as its second argument.
        /// </summary>
        public RecordGroupLinkCompanyDao(IDataProxy dataProxy) : base(dataProxy, null) { }

        /// <summary>
        /// Omitted arguments decide the call: null group, link and company keys, no row bounds,
        /// flag option 0, sort column 0, sort order 1, and archived links included. Nulls go
        /// through unchanged rather than being replaced.
        /// </summary>
        public ICollection<IRecordGroupLinkCompanySelectDto> Select(int? recordGroupId = null, int? id = null, int? companyId = null, int? startRowNumber = null, int? endRowNumber = null, string flagFilterIdList = null, int flagFilterOption = 0, int sortColumn = 0, int sortOrder = 1, DateTime? addedAfterDateTime = null, bool includeArchived = true)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>()
            {
                new DataParameter("RecordGroupId", recordGroupId, ParameterDirection.Input),
                new DataParameter("Id", id, ParameterDirection.Input),
                new DataParameter("CompanyId", companyId, ParameterDirection.Input),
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
            return Execute<IRecordGroupLinkCompanySelectDto, RecordGroupLinkCompanySelectDto>("ip_RecordGroupLinkCompanySelect", parameterList, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Needs a group Id and calls a separate procedure with only that Id and the user Id. The
        /// result type is the same as Select's, so callers can handle both alike.
        /// </summary>
        public ICollection<IRecordGroupLinkCompanySelectDto> SelectBasic(int recordGroupId)
        {
            IList<IDataParameter> parameterList = new List<IDataParameter>()
            {
                new DataParameter("RecordGroupId", recordGroupId, ParameterDirection.Input),
                new DataParameter("UserId", UserProxy.User.Id, ParameterDirection.Input)
            };
            return Execute<IRecordGroupLinkCompanySelectDto, RecordGroupLinkCompanySelectDto>("ip_RecordGroupCompanyBasicSelect", parameterList, CommandType.StoredProcedure);
        }
    }
}
