using Ixledor.Common.Interfaces.BusinessObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IGlobalSettingGeneral : IBasePropertyChangedObject
    {
            int MaximumOpenRecordCount { get; set; }
        bool ApplyAccessGroupToApplicant { get; set; }
        bool ApplyAccessGroupToContact { get; set; }
        bool ApplyAccessGroupToCompany { get; set; }
        bool ApplyAccessGroupToJob { get; set; }
        bool AllowPasswordSaving { get; set; }
        /// <summary>
        /// The serialized Name is "GracePeriodsMonths" and must stay exactly that to match existing
        /// data. The backing field is spelled differently, and this has no effect on serialization.
        /// </summary>
        int? GracePeriodsMonths { get; set; }
}
}
