/*
 * Extends a user field definition with assignment and record counts, a row number, and string-held
 * data for table associations, list values and compliance options.
 */
using Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class UserFieldSelectDto : UserFieldDto, IUserFieldSelectDto
    {
        public int AssignedCount { get; set; }
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }
        public string RecordTableAssociationData { get; set; }
        public string ListValueData { get; set; }
        public int? UserFieldComplianceOptionsId { get; set; }
    }
}
