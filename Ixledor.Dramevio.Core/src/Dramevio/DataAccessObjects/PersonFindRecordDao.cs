using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ixledor.Dramevio.DataAccessObjects
{
    /// <summary>
    /// Data access layer for PersonFindRecordDao class
    /// </summary>
    public class PersonFindRecordDao : BaseDataAccessObject, IPersonFindRecordDao
    {
        /// <summary>
        /// Overridden constructor.
        /// </summary>
        /// <param name="dataProxy">Object containing the connectionString, commandTimeout, dataReaderBehaviour, transactionConnection and transactionCommand<seealso cref="IDataProxy"/></param>
        public PersonFindRecordDao(IDataProxy dataProxy) : base(dataProxy)
        {
        }

        /// <summary>
        /// Select rows from PersonFindRecord matching the given filters.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="communication">Communication</param>
        /// <param name="includeApplicants">Include Applicants</param>
        /// <param name="includeContacts">Include Contacts</param>
        /// <param name="includeCompanies">Include Companies</param>
        /// <param name="createdUserId">Created User Id</param>
        /// <returns>A collection of PersonFindRecordSelectDto containing selected rows</returns>
        public ICollection<IPersonFindRecordSelectDto> Select(string name, string communication, bool includeApplicants, bool includeContacts, bool includeCompanies, int? createdUserId)
        {
            // Each filter goes to ip_PersonSuperFindSelect as a named input, so the names must
            // match the procedure's parameter names; the order of the list does not bind them. The
            // three include flags are passed as given, and the shown code never checks that at
            // least one of them is set.
            IList<IDataParameter> dataParameters = new List<IDataParameter>
            {
                new DataParameter("Name", name, ParameterDirection.Input),
                new DataParameter("Communication", communication, ParameterDirection.Input),
                new DataParameter("IncludeApplicants", includeApplicants, ParameterDirection.Input),
                new DataParameter("IncludeContacts", includeContacts, ParameterDirection.Input),
                new DataParameter("IncludeCompanies", includeCompanies, ParameterDirection.Input),
                new DataParameter("CreatedUserId", createdUserId, ParameterDirection.Input)
            };

            // Rows are mapped onto the concrete PersonFindRecordSelectDto and handed back as the
            // interface type, so that class must be able to take every column the procedure
            // returns.
            return Execute<IPersonFindRecordSelectDto, Ixledor.Dramevio.DataTransferObjects.PersonFindRecordSelectDto>("ip_PersonSuperFindSelect", dataParameters, CommandType.StoredProcedure);
        }
    }
}
