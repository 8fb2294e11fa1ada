using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects
{
    public interface IProductReleaseSelectDto : ICommonDataTransferObject, IProductReleaseDto
    {
}
}
