using System.Collections.Generic;
namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IPermissionOverrideSettingCollection
    {
            IList<IUserOverridePermission> UserOverridePermissions { get; set; }
}
}
