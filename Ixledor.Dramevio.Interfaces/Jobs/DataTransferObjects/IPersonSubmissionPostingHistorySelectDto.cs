using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IPersonSubmissionPostingHistorySelectDto : IPersonSubmissionPostingHistoryDto
    {
        string ContactTitle { get; set; }
        string ContactFirstName { get; set; }
        string ContactMiddleName { get; set; }
        string ContactLastName { get; set; }
        /// <summary>
        /// Names of the user given by PostedByUserId.
        /// </summary>
        string PostedByFirstName { get; set; }
        string PostedByLastName { get; set; }
}
}
