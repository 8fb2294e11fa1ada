/*
 * Data-contract description of a release version. Components, FullVersion, IsDownloaded,
 * ProductRelease and SortOrder are not data members. Setting Version derives SortOrder from its
 * first two numeric parts, and the Components list reaches serialization through the array
 * property DataMemberComponents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Common.Interfaces.BusinessObjects.ProductRelease;
using Ixledor.Common.Lib.Enums.Deployment;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Infrastructure.Assembly;

namespace Ixledor.Common.Deployment.BusinessObjects
{
    [DataContract]
    public class ReleaseVersion : IReleaseVersion
    {
        private string _version;

        [DataMember]
        public string Version
        {
            get => _version;
            set
            {
                _version = value;

                if (!_version.IsNullOrEmpty())
                {
                    //Set sort order
                    var parts = _version.Split('.');
                    // A version such as "3.12.4" gives 3 * 10000000 + 12 = 30000012. A value
                    // without two numeric leading parts leaves SortOrder unchanged. Minors must
                    // stay below 10000000 to sort under the next major.
                    if (parts.Length >= 2 && int.TryParse(parts[0], out int majorVersion) && int.TryParse(parts[1], out int minorVersion))
                    {
                        SortOrder = majorVersion * 10000000 + minorVersion;
                    }
                }
            }
        }

        [DataMember]
        public string Build { get; set; }

        [DataMember]
        public RepositoryBranch Branch { get; set; }

        [DataMember]
        public string BranchName => Branch.ToString();

        [DataMember]
        public bool IsEnabled { get; set; }

        [DataMember]
        public int? Batch { get; set; }

        [DataMember]
        public DateTime CreatedDateTime { get; set; }

        public IList<IReleaseVersionComponent> Components { get; } = new List<IReleaseVersionComponent>();

        /// <summary>
        /// Serialized under the name Components. The getter throws InvalidCastException if the list
        /// holds another IReleaseVersionComponent type, and the setter replaces the whole list.
        /// </summary>
        [DataMember(Name = nameof(Components))]
        public ReleaseVersionComponent[] DataMemberComponents { get => Components.Cast<ReleaseVersionComponent>().ToArray(); set { Components.Clear(); Components.AddRange(value); } }

        public string FullVersion => $"{Version}.{Build}";

        public bool IsDownloaded { get; set; }

        public object ProductRelease { get; set; }

        public int SortOrder { get; private set; }

        public IxledorVersion ToIxledorVersion()
        {
            return IxledorVersion.Parse($"{Version}.{Build}");
        }
    }
}
