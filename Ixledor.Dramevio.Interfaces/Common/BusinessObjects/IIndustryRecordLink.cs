using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IIndustryRecordLink : ICommonBusinessObject, IBusinessObjectXElementRow
    {
            /// <summary>
        /// Industry list item id
        /// </summary>
        int IndustryListItemId { get; set; }
        /// <summary>
        /// Table id for the source table
        /// </summary>
        DramevioTableId TableId { get; set; }
        /// <summary>
        /// Record id for the source table
        /// </summary>
        int RecordId { get; set; }
        /// <summary>
        /// Specifies if the link is a log or a permanent link while log exists, then delete, then add again
        /// </summary>
        IndustryRecordLinkType LinkType { get; set; }
        /// <summary>
        /// Industry value
        /// </summary>
        string Name { get; set; }
}
}
