using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.EmailServer.DataTransferObjects
{
    public interface IEmailServerSelectDto : ICommonDataTransferObject, IEmailServerDto
    {
}
}
