using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IPersonSubmissionAgreementDao : IBaseDataAccessObject<IPersonSubmissionAgreementDto>
    {
            /// <summary>
        /// Shares the select procedure with Select below; only Id is passed, and only the first row
        /// is used.
        /// </summary>
        IPersonSubmissionAgreementSelectDto SelectFirst(int id);
        ICollection<IPersonSubmissionAgreementSelectDto> Select(int personSubmissionId);
}
}
