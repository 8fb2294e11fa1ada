using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects
{
    public interface IProductReleaseFileSelectDto : ICommonDataTransferObject
    {
            int ProductReleaseId { get; set; }
        string FileName { get; set; }
        byte[] FileData { get; set; }
        byte FileType { get; set; }
        /// <summary>
        /// Nullable; it is filled only by the select procedure.
        /// </summary>
        int? FileSize { get; set; }
}
}
