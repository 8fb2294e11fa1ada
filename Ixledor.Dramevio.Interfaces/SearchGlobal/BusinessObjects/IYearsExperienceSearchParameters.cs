using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IYearsExperienceSearchParameters
    {
            int? SearchYearsOption { get; }
        int? SearchYearsExperience { get; }
}
}
