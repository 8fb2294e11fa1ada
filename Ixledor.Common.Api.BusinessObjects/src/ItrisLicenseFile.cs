/*
 * Wraps a creation timestamp and a list of licenses for serialization, exposing the list under the
 * serialized name Licenses as an array of the concrete type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class DramevioLicenseFile : IDramevioLicenseFile
    {
        [DataMember]
        public DateTime CreatedDateTimeUtc { get; set; }

        /// <summary>
        /// Each read builds a new array, so replacing slots in the returned array does not change
        /// Licenses.
        /// </summary>
        [DataMember(Name = "Licenses")]
        public DramevioLicense[] LicenseData
        {
            // Throws InvalidCastException if the collection holds an IDramevioLicense that is not an
            // DramevioLicense.
            get { return this.Licenses.Cast<DramevioLicense>().ToArray(); }
            // Replaces rather than merges: existing entries are cleared before the new ones are
            // added.
            set { this.Licenses.Clear();
                this.Licenses.AddRange(value, false); }
        }

        /// <summary>
        /// Get-only and created once, so this one list instance lasts as long as the object.
        /// </summary>
        public ICollection<IDramevioLicense> Licenses { get; } = new List<IDramevioLicense>();
    }
}
