/*
 * Maps accounting entity records to and from stored procedures through the inherited base data
 * access object. Each method builds a list of input parameters, names one stored procedure and
 * hands both to a base Execute, ExecuteScalar or ExecuteNonQuery call, which runs it through the
 * data proxy given to the constructor. Insert writes the new id back onto the caller's dto, so an
 * Update or Delete with that same dto can follow it. Parameters are matched to the procedures by
 * their string names, so renaming one side alone breaks the call.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.DataAccessObjects {
    /// <summary>
    /// Implementation of IAccountingEntityDao
    /// </summary>
    public class AccountingEntityDao : BaseDataAccessObject<IAccountingEntityDto, Ixledor.Dramevio.DataTransferObjects.AccountingEntityDto>, IAccountingEntityDao {
        /// <summary>
        /// Initializes a new instance of the AccountingEntityDao class.
        /// </summary>
        /// <param name="dataProxy">The IDataProxy that this class shoul use</param>
        public AccountingEntityDao(IDataProxy dataProxy = null)
            : base(dataProxy) {
        }
        /// <summary>
        /// Select that will return all records
        /// </summary>
        /// <returns>An object collection</returns>
        public System.Collections.Generic.ICollection<IAccountingEntitySelectDto> Select() {
            // Passes null in place of a parameter list because this select sends no filters; rows
            // are read into AccountingEntitySelectDto instances and returned through the interface
            // type.
            return base.Execute<IAccountingEntitySelectDto, AccountingEntitySelectDto>("ip_AccountingEntitySelect", null, CommandType.StoredProcedure);
        }
        
        /// <summary>
        /// Get the count of timesheets for an accounting entity
        /// </summary>
        /// <param name="accountingEntityId">Entity to check</param>
        /// <returns>Count of submitted timesheets</returns>
        public int GetTimesheetCountForAccountingEntityId(int accountingEntityId) {
            // The only input is the entity id, sent under the name AccountingEntityId.
            var parameters = new List<IDataParameter> {new DataParameter("AccountingEntityId", accountingEntityId, ParameterDirection.Input) };
            // The procedure's single scalar value is read as an int and returned without any
            // check.
            return base.ExecuteScalar<int>("ip_AccountingEntitySubmittedTimesheetCount", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Insert a record
        /// </summary>
        /// <param name="dto">The datatransferobject to insert</param>
        /// <returns>boolean value describing if the insert was successful or not</returns>
        public override bool Insert(IAccountingEntityDto dto) {
            // Every settable column is sent except the id and the modified user; the id is
            // produced by the procedure and comes back as its scalar result.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimesheetPeriodUnit", dto.TimesheetPeriodUnit, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimesheetPeriodUnitCount", dto.TimesheetPeriodUnitCount, ParameterDirection.Input));
            parameters.Add(new DataParameter("FirstTimesheetProcessingStartDate", dto.FirstTimesheetProcessingStartDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("LateTimesheetReminderDays", dto.LateTimesheetReminderDays, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimesheetsDueByDays", dto.TimesheetsDueByDays, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsTimesheetReferenceRequired", dto.IsTimesheetReferenceRequired, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimesheetEntryType", dto.TimesheetEntryType, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsJobEnabledForTimesheetsAndExpenses", dto.IsJobEnabledForTimesheetsAndExpenses, ParameterDirection.Input));
            parameters.Add(new DataParameter("NewOutOfRangeTimesheetOption", dto.NewOutOfRangeTimesheetOption, ParameterDirection.Input));
            // The returned id overwrites dto.Id, so the caller's object changes even when the
            // insert fails. Any non-zero value, negative ones included, counts as success: a
            // return of 42 sets dto.Id to 42 and yields true, while a return of 0 yields false.
            dto.Id=ExecuteScalar<int>("ip_AccountingEntityInsert", parameters, CommandType.StoredProcedure);
            return dto.Id != 0;
        }

        /// <summary>
        /// Update a record
        /// </summary>
        /// <param name="dto">The datatransferobject to update</param>
        /// <returns>boolean value describing if the update was successful or not</returns>
        public override bool Update(IAccountingEntityDto dto) {
            // Sends the same column set as Insert, but keyed by Id and stamped with ModifiedUserId
            // instead of CreatedUserId, so a new column has to be added to both methods.
            IList<IDataParameter> parameters = new List<IDataParameter>();
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            parameters.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
            parameters.Add(new DataParameter("Name", dto.Name, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimesheetPeriodUnit", dto.TimesheetPeriodUnit, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimesheetPeriodUnitCount", dto.TimesheetPeriodUnitCount, ParameterDirection.Input));
            parameters.Add(new DataParameter("FirstTimesheetProcessingStartDate", dto.FirstTimesheetProcessingStartDate, ParameterDirection.Input));
            parameters.Add(new DataParameter("LateTimesheetReminderDays", dto.LateTimesheetReminderDays, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimesheetsDueByDays", dto.TimesheetsDueByDays, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsTimesheetReferenceRequired", dto.IsTimesheetReferenceRequired, ParameterDirection.Input));
            parameters.Add(new DataParameter("TimesheetEntryType", dto.TimesheetEntryType, ParameterDirection.Input));
            parameters.Add(new DataParameter("IsJobEnabledForTimesheetsAndExpenses", dto.IsJobEnabledForTimesheetsAndExpenses, ParameterDirection.Input));
            parameters.Add(new DataParameter("NewOutOfRangeTimesheetOption", dto.NewOutOfRangeTimesheetOption, ParameterDirection.Input));
            // The boolean comes straight from the base ExecuteNonQuery, and nothing is read back
            // into the dto.
            return ExecuteNonQuery("ip_AccountingEntityUpdate", parameters, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Delete a record
        /// </summary>
        /// <param name="dto">The datatransferobject to delete</param>
        /// <returns>boolean value describing if the delete was successful or not</returns>
        public override bool Delete(IAccountingEntityDto dto) {
            IList<IDataParameter> parameters = new List<IDataParameter>();
            // Only dto.Id is used, so a dto holding just the key is enough for a delete.
            parameters.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
            return ExecuteNonQuery("ip_AccountingEntityDelete", parameters, CommandType.StoredProcedure);
        }
    }
}
