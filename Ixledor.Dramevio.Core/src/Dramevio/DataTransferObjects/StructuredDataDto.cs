/*
 * Carries a document file id, that file's raw bytes and a byte parser code.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class StructuredDataDto : CommonDataTransferObject, IStructuredDataDto
    {
        public int DocumentFileId { get; set; }

        /// <summary>
        /// FileContent holds an array reference, so any change a caller makes to that array is seen
        /// through the DTO.
        /// </summary>
        public byte[] FileContent { get; set; }

        public byte Parser { get; set; }
    }
}
