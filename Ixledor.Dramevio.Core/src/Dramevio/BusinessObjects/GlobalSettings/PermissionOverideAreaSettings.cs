/*
 * A serializable holder of one PermissionOverrideArea value for IPermissionOverideAreaSettings, as
 * a plain auto-property with no change notification.
 */
using System.Runtime.Serialization;

using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects.GlobalSettings
{
    [DataContractAttribute]
    public class PermissionOverideAreaSettings : IPermissionOverideAreaSettings
    {
        [DataMemberAttribute]
        public PermissionOverrideArea Area { get; set; }
    }
}
