using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    /// <summary>
    /// The accounts of the profile; enumeration and disposal come from the base.
    /// </summary>
    public class Accounts : BaseObjectEnumerable<IAccount>, IAccounts
    {
        internal Accounts(object comObject, IApplication application) : base(comObject, application)
        {
        }
    }
}
