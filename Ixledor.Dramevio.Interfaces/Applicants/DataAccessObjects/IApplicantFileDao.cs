using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects
{
    public interface IApplicantFileDao : IBaseDataAccessObject<IApplicantFileDto>
    {
            /// <summary>
        /// Same procedure as Select with the file type fixed to 2, returning only the first
        /// matching row.
        /// </summary>
        IApplicantFileSelectDto SelectProfile(int? applicantId);
}
}
