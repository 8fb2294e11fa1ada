using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Compliance;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IGlobalSettingCompliance : IBasePropertyChangedObject
    {
            int CompliantLevelJobCvSendLimit { get; set; }
        CompliantLevel CompliantLevelCompanyCreditCheck { get; set; }
        CompliantLevel CompliantLevelCompanyTerms { get; set; }
        CompliantLevel CompliantLevelCompanyContract { get; set; }
        CompliantLevel CompliantLevelPersonBankDetails { get; set; }
        CompliantLevel CompliantLevelPersonVisa { get; set; }
        CompliantLevel CompliantLevelPlacementConflict { get; set; }
        CompliantLevel CompliantLevelPlacementHistory { get; set; }
        CompliantLevel CompliantLevelJobReferenceMonths { get; set; }
        CompliantLevel CompliantLevelJobReferenceNumber { get; set; }
        bool IsComplianceSampleDataCreated { get; set; }
}
}
