using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface IComplianceRecordLink : ICommonBusinessObject
    {
        /// <summary>
        /// Gets or sets the value of the ComplianceItemId field.
        /// </summary>
        int ComplianceItemId { get; set; }
        /// <summary>
        /// Gets or sets the value of the TableId field.
        /// </summary>
        DramevioTableId TableId { get; set; }
        /// <summary>
        /// Gets or sets the value of the RecordId field.
        /// </summary>
        int RecordId { get; set; }
    }
}
