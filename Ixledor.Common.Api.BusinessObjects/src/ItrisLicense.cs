/*
 * Represents one license order as a data contract and works out whether it is in force. Every
 * stored property is a DataMember. IsActive, IsExpired and IsCurrentlyActive carry no DataMember
 * and are recomputed from the current local date on each call.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class DramevioLicense : IDramevioLicense
    {
        [DataMember]
        public int OrderId { get; set; }

        [DataMember]
        public string OrderNumber { get; set; }

        [DataMember]
        public DateTime InstallationDate { get; set; }

        [DataMember]
        public int LicenseCount { get; set; }

        [DataMember]
        public DateTime? CutOffDate { get; set; }

        [DataMember]
        public bool IsPaid { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public DateTime OrderReceivedDate { get; set; }

        [DataMember]
        public decimal DramevioVersionNumber { get; set; }

        [DataMember]
        public Guid CompanyGuid { get; set; }

        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public Guid ProductId { get; set; }

        [DataMember]
        public bool IsApi { get; set; }

        /// <summary>
        /// The license must be enabled, paid, and either have no cut-off or one later than today's
        /// local midnight. A cut-off of today at 00:00 makes it inactive, while today at 15:00
        /// keeps it active.
        /// </summary>
        public bool IsActive => IsEnabled && IsPaid && (!CutOffDate.HasValue || CutOffDate > DateTime.Today);

        /// <summary>
        /// This is not simply the negation of IsActive: a disabled license with no cut-off is
        /// neither active nor expired.
        /// </summary>
        public bool IsExpired => CutOffDate.HasValue && CutOffDate <= DateTime.Today;

        /// <summary>
        /// Server and database names compare with current-culture case-insensitivity, and two nulls
        /// count as equal.
        /// </summary>
        public bool IsCurrentlyActive(string serverName, string databaseName) => this.IsActive && string.Equals(ServerName, serverName, StringComparison.CurrentCultureIgnoreCase) && string.Equals(DatabaseName, databaseName, StringComparison.CurrentCultureIgnoreCase);
    }
}
