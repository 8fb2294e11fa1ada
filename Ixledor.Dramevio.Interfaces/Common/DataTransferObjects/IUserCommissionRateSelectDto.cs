using System;
using Ixledor.Common.Interfaces.DataTransferObjects;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IUserCommissionRateSelectDto : ICommonDataTransferObject, IUserCommissionRateDto
    {
        /// <summary>
        /// Adds user names for display.
        /// </summary>
        string UserFirstName { get; set; }
        string UserLastName { get; set; }
}
}
