using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects
{
    public interface ICvMarketingEventSelectDto : ICvMarketingEventDto
    {
    }
}
