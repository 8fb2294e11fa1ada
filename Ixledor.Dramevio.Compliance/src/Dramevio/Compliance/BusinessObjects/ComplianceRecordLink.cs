using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Compliance.BusinessObjects
{
    /// <summary> a business object implementing the IComplianceRecordLink interface </summary>
    public class ComplianceRecordLink: CommonBusinessObject, IComplianceRecordLink
    {
        /// <summary>
        /// Gets or sets the value of the ComplianceItemId field.
        /// </summary>
        public int ComplianceItemId
        {
            // Ties one compliance item to one record. A RecordId only identifies a record together
            // with its TableId.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the TableId field.
        /// </summary>
        public DramevioTableId TableId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the RecordId field.
        /// </summary>
        public int RecordId
        {
            get;
            set;
        }
         
    }
}
