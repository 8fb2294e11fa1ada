using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobTemplateRecordLink : ICommonBusinessObject
    {
            /// <summary>
        /// Defines the parent Record's Job Type.
        /// </summary>
        int JobTemplateId { get; set; }
        /// <summary>
        /// Stores the relationship table that the linked record is in!
        /// </summary>
        DramevioTableId LinkedTableId { get; set; }
        /// <summary>
        /// Stores the primary key / id of the record linked to the parent!
        /// </summary>
        int LinkedRecordId { get; set; }
}
}
