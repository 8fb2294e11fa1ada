using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects
{
    public interface IJobTemplateRecordLinkDto : ICommonDataTransferObject
    {
            /// <summary>
        /// Gets or sets the Job Template Identifier
        /// </summary>
        int JobTemplateId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Table the record belongs to
        /// </summary>
        int LinkedTableId { get; set; }
        /// <summary>
        /// Gets or sets a value representing the Record the record belong to
        /// </summary>
        int LinkedRecordId { get; set; }
}
}
