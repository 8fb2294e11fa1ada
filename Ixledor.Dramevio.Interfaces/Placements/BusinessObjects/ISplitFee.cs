using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Placements.BusinessObjects
{
    public interface ISplitFee : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            /// <summary>
        /// The person that set up the split fee
        /// </summary>
        int PersonId { get; set; }
        /// <summary>
        /// Which table is being split?
        /// </summary>
        DramevioTableId SourceTableId { get; set; }
        /// <summary>
        /// The record Id of the source
        /// </summary>
        int SourceRecordId { get; set; }
        /// <summary>
        /// Which table should be the recipient of the split?
        /// </summary>
        DramevioTableId RecipientTableId { get; set; }
        /// <summary>
        /// The recipient record Id
        /// </summary>
        int RecipientRecordId { get; set; }
        /// <summary>
        /// The percentage or value split for the recipient
        /// </summary>
        decimal Value { get; set; }
        /// <summary>
        /// Type of the split value (percentage or flat amount)
        /// </summary>
        DramevioValuePercentageType ValueType { get; set; }
        /// <summary>
        /// What is the reason for the split percentage or value?
        /// </summary>
        string Reason { get; set; }
}
}
