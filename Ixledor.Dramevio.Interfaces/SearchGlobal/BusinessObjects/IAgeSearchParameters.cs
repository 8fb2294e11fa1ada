using Ixledor.Common.Lib.Enums;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IAgeSearchParameters
    {
            int? SearchAgeFrom { get; }
        int? SearchAgeTo { get; }
        SearchValueType? SearchAgeOption { get; }
}
}
