using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Accounting.DataTransferObjects
{
    public interface IFeatureSuggestionSelectDto : ICommonDataTransferObject, IFeatureSuggestionDto
    {
}
}
