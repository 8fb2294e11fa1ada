using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IStructuredData : ICommonBusinessObject
    {
            int DocumentFileId { get; set; }
        /// <summary>
        /// Holds the whole file in memory.
        /// </summary>
        byte[] FileContent { get; set; }
        CvParserType Parser { get; set; }
}
}
