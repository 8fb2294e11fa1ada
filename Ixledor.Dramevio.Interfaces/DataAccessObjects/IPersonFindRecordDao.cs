using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IPersonFindRecordDao : IDataAccessObject
    {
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
        ICollection<IPersonFindRecordSelectDto> Select(string name, string communication, bool includeApplicants, bool includeContacts, bool includeCompanies, int? createdUserId);
}
}
