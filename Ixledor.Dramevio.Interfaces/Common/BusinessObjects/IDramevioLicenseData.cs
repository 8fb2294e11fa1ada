using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Dramevio.Lib.Licensing;
using Ixledor.Dramevio.Lib.Settings;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IDramevioLicenseData
    {
            IEnumerable<IDramevioLicense> LicenseLines { get; }
        event EventHandler<GlobalSettingId> Changed;
        LicenseState LicenseState { get; }
        string Signature { get; set; }
        string License { get; set; }
}
}
