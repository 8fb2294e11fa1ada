using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    /// <inheritdoc />
    public class MainRecordStatusCheckSelectDto : IMainRecordStatusCheckSelectDto
    {
        #region Properties

        /// <inheritdoc />
        public int Id { get; set; }

        /// <inheritdoc />
        public byte? RecordStatus { get; set; }

        /// <inheritdoc />
        public bool IsAccessGroupOk { get; set; }

        /// <inheritdoc />
        public string UserGroupName { get; set; }

        /// <inheritdoc />
        public string FirstName { get; set; }

        /// <inheritdoc />
        public string LastName { get; set; }

        /// <inheritdoc />
        public string JobTitle { get; set; }

        /// <inheritdoc />
        public string CompanyName { get; set; }

        #endregion
    }
}
