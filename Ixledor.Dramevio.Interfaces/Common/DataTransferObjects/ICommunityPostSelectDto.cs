using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface ICommunityPostSelectDto : ICommonDataTransferObject, ICommunityPostDto
    {
        string PostedByUserFirstName { get; set; }
        string PostedByUserLastName { get; set; }
}
}
