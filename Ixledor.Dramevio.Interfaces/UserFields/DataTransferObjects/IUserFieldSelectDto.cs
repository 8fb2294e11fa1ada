using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects
{
    public interface IUserFieldSelectDto : ICommonDataTransferObject, IUserFieldDto
    {
        int RecordCount { get; set; }
        int RowNumber { get; set; }
        int AssignedCount { get; set; }
        int? UserFieldComplianceOptionsId { get; set; }
        /// <summary>
        /// Holds packed data kept as a string.
        /// </summary>
        string RecordTableAssociationData { get; set; }
        string ListValueData { get; set; }
}
}
