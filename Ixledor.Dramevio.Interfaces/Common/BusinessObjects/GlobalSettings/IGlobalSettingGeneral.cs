using Ixledor.Common.Interfaces.BusinessObjects;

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
}
}
