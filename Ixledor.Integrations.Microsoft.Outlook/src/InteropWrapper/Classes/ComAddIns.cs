/*
 * Wraps a COM add-ins collection as an enumerable of IComAddIn, inheriting all behaviour from its
 * base.
 */
namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Classes
{
    using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces;

    public class ComAddIns : BaseObjectEnumerable<IComAddIn>, IComAddIns
    {
        /// <summary>
        /// Internal, so only this assembly creates it; both arguments pass unchanged to the base.
        /// </summary>
        internal ComAddIns(object comObject, IApplication application) : base(comObject, application)
        {
        }
    }
}
