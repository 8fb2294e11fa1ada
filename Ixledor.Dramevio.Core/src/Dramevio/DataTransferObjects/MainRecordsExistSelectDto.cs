using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc />
    public class MainRecordsExistSelectDto : IMainRecordsExistSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public bool HasApplicants { get; set; }

        /// <inheritdoc />
        public bool HasCompanies { get; set; }

        /// <inheritdoc />
        public bool HasContacts { get; set; }

        /// <inheritdoc />
        public bool HasJobs { get; set; }

        /// <inheritdoc />
        public bool HasPlacements { get; set; }

        #endregion
    }
}
