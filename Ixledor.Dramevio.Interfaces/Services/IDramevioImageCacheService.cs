using System;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Services
{
    public interface IDramevioImageCacheService
    {
            /// <summary>
        /// Get the bytes representing the RecordImage
        /// </summary>
        byte[] GetImageBytes(DramevioTableId tableId, int recordId, int documentFileId, DateTime imageDateTime);
}
}
