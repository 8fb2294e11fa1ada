using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects
{
    public interface IProductReleaseFileSelectDto : ICommonDataTransferObject, IProductReleaseFileDto
    {
        /// <summary>
        /// Nullable; it is filled only by the select procedure.
        /// </summary>
        int? FileSize { get; set; }
}
}
