/*
 * Exposes an Outlook stores collection as an enumerable of IStore; all enumeration comes from
 * BaseObjectEnumerable.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    public class Stores : BaseObjectEnumerable<IStore>, IStores
    {
        #region Constructors

        internal Stores(object comObject, IApplication application)
            : base(comObject, application)
        {
        }

        #endregion
    }
}
