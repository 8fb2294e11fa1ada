using Ixledor.Dramevio.Lib.Settings;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IDramevioLicenseMetadata
    {
            event EventHandler<GlobalSettingId> Changed;
        DateTime LastRetrieved { get; set; }
}
}
