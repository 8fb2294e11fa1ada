using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IStructuredDataDto : ICommonDataTransferObject
    {
            int DocumentFileId { get; set; }
        /// <summary>
        /// FileContent can be null or empty; Parser is a byte code that picks how the content is
        /// read.
        /// </summary>
        byte[] FileContent { get; set; }
        byte Parser { get; set; }
}
}
