using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IMainRecordStatusCheckSelectDto
    {
            /// <inheritdoc />
        int Id { get; set; }
        /// <inheritdoc />
        byte? RecordStatus { get; set; }
        /// <inheritdoc />
        bool IsAccessGroupOk { get; set; }
        /// <inheritdoc />
        string UserGroupName { get; set; }
        /// <inheritdoc />
        string FirstName { get; set; }
        /// <inheritdoc />
        string LastName { get; set; }
        /// <inheritdoc />
        string CompanyName { get; set; }
}
}
