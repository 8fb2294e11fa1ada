using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Settings.UserPermissions
{
    public interface IUserComplianceOverride : IBasePropertyChangedObject
    {
            string Password { get; set; }
}
}
