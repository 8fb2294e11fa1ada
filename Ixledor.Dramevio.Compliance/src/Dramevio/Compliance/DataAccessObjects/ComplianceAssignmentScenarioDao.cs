/*
 * Maps compliance assignment scenario records to and from stored procedures through the inherited
 * data-access helpers. Each method builds a list of named parameters from its arguments or from
 * the DTO. It then hands that list to ExecuteFirst, Execute, ExecuteScalar or ExecuteNonQuery with
 * CommandType.StoredProcedure. Both read methods call the same select procedure and differ only in
 * which parameters they send. Insert writes the key it gets back into the DTO it was given.
 */
using System.Collections.Generic;
using System.Data;

using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Compliance.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataAccessObjects;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.Compliance.DataAccessObjects
{
    public class ComplianceAssignmentScenarioDao : Ixledor.Common.DataProxies.BaseDataAccessObject<Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IComplianceAssignmentScenarioDto, ComplianceAssignmentScenarioDto>, Ixledor.Dramevio.Interfaces.Common.DataAccessObjects.IComplianceAssignmentScenarioDao
    {

        #region Constructors


        public ComplianceAssignmentScenarioDao(Ixledor.Common.Interfaces.DataAccessObjects.IDataProxy dataProxy)
            : base(dataProxy, null)
        {
        }


        #endregion

        /// <summary>
        /// Sends only Id to the shared select procedure, without the filter parameters that Select
        /// adds, and returns the first mapped row as a select DTO.
        /// </summary>
        public Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IComplianceAssignmentScenarioSelectDto SelectFirst(int id)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", id)
            };

            return this.ExecuteFirst<IComplianceAssignmentScenarioSelectDto, ComplianceAssignmentScenarioSelectDto>("ip_ComplianceAssignmentScenarioSelect", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// The list always holds four parameters. The nullable filters are passed to DataParameter
        /// as they are, even when null, so the procedure decides how a missing filter is treated.
        /// </summary>
        public ICollection<IComplianceAssignmentScenarioSelectDto> Select(int? assignedUserId, int? personId, ComplianceRequestStatus option, int? id)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("AssignedUserId", assignedUserId),
                new DataParameter("PersonId", personId),
                new DataParameter("Option", (byte)option),
                new DataParameter("Id", id)
            };

            return this.Execute<IComplianceAssignmentScenarioSelectDto, ComplianceAssignmentScenarioSelectDto>("ip_ComplianceAssignmentScenarioSelect", parameters, CommandType.StoredProcedure);
        }



        /// <summary>
        /// Sends every writable column except Id, using CreatedUserId as the audit user.
        /// </summary>
        public override bool Insert(Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IComplianceAssignmentScenarioDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("CreatedUserId", dto.CreatedUserId),
                new DataParameter("PersonId", dto.PersonId),
                new DataParameter("AssignedUserId", dto.AssignedUserId),
                new DataParameter("PlacementId", dto.PlacementId),
                new DataParameter("JobId", dto.JobId),
                new DataParameter("ComplianceRequestId", dto.ComplianceRequestId),
                new DataParameter("Notes", dto.Notes),
                new DataParameter("CompletedDateTime", dto.CompletedDateTime),
                new DataParameter("Priority", dto.Priority),
            };

            // The scalar returned by the insert procedure becomes the DTO's Id, replacing whatever
            // Id it held before the call.
            dto.Id = this.ExecuteScalar<int>("ip_ComplianceAssignmentScenarioInsert", parameters, CommandType.StoredProcedure);

            // Success means a positive key. If the procedure returns 0 or a negative value, Insert
            // reports false, yet dto.Id still holds that value.
            return dto.Id > 0;
        }

        /// <summary>
        /// Sends the same columns as Insert plus Id, with ModifiedUserId in place of CreatedUserId.
        /// The result is whatever ExecuteNonQuery reports.
        /// </summary>
        public override bool Update(Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IComplianceAssignmentScenarioDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id),
                new DataParameter("RecordStatus", dto.RecordStatus),
                new DataParameter("ModifiedUserId", dto.ModifiedUserId),
                new DataParameter("PersonId", dto.PersonId),
                new DataParameter("AssignedUserId", dto.AssignedUserId),
                new DataParameter("PlacementId", dto.PlacementId),
                new DataParameter("JobId", dto.JobId),
                new DataParameter("ComplianceRequestId", dto.ComplianceRequestId),
                new DataParameter("Notes", dto.Notes),
                new DataParameter("CompletedDateTime", dto.CompletedDateTime),
                new DataParameter("Priority", dto.Priority),
            };

            return this.ExecuteNonQuery("ip_ComplianceAssignmentScenarioUpdate", parameters, CommandType.StoredProcedure);
        }


        /// <summary>
        /// Only dto.Id is read, so the other fields of the DTO have no effect on the delete.
        /// </summary>
        public override bool Delete(Ixledor.Dramevio.Interfaces.Common.DataTransferObjects.IComplianceAssignmentScenarioDto dto)
        {
            var parameters = new List<IDataParameter>
            {
                new DataParameter("Id", dto.Id)
            };

            return this.ExecuteNonQuery("ip_ComplianceAssignmentScenarioDelete", parameters, CommandType.StoredProcedure);
        }
    }
}
