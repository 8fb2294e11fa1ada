using System;

namespace Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects
{
    public interface IDramevioLicense
    {
        int LicenseCount { get; set; }

        Guid ProductId { get; set; }

        bool IsApi { get; set; }

        /// <summary>
        /// Server and database must both match, ignoring case under the current culture, and the
        /// licence must also be active.
        /// </summary>
        bool IsCurrentlyActive(string serverName, string databaseName);
    }
}
