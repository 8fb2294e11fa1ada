using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Applicants.DataAccessObjects
{
    public interface IApplicantFileDao : IBaseDataAccessObject<IApplicantFileDto>
    {
        /// <summary>
        /// Same procedure as Select with the file type fixed to 2, returning only the first
        /// matching row.
        /// </summary>
        IApplicantFileSelectDto SelectProfile(int? applicantId);
        /// <summary>
        /// Both filters are nullable and passed through as given; how a null filter is treated is
        /// decided by the stored procedure.
        /// </summary>
        ICollection<IApplicantFileSelectDto> Select(int? applicantId, byte? fileType);
    }
}
