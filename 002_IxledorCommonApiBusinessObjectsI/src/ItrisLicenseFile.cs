using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    /// <summary>
    /// Licences are serialized through LicenseData as a concrete array, because the interface
    /// collection cannot be deserialized directly.
    /// </summary>
    [DataContract]
    public class ItrisLicenseFile : IItrisLicenseFile
    {
        [DataMember]
        public DateTime CreatedDateTimeUtc { get; set; }

        [DataMember(Name = "Licenses")]
        public ItrisLicense[] LicenseData
        {
            // Throws InvalidCastException if the collection holds an IItrisLicense that is not an
            // ItrisLicense.
            get { return this.Licenses.Cast<ItrisLicense>().ToArray(); }
            // Clearing first makes each assignment replace the list rather than append to it.
            set { this.Licenses.Clear();
                this.Licenses.AddRange(value, false); }
        }

        /// <summary>
        /// Read-only and initialised inline, so the collection is never null once the constructor
        /// has run.
        /// </summary>
        public ICollection<IItrisLicense> Licenses { get; } = new List<IItrisLicense>();
    }
}
