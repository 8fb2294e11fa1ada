using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.DataTransferObjects
{
    public interface IFullTextBuzzWordSelectDto : ICommonDataTransferObject, IFullTextBuzzWordDto
    {
}
}
