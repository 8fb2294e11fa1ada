using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects
{
    public interface IUserFieldListValueSelectDto : ICommonDataTransferObject, IUserFieldListValueDto
    {
        byte DataType { get; set; }
}
}
