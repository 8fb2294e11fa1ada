/*
 * Declares a login handler that takes an ICredential and returns a bool, plus a read-only
 * SessionState.
 */
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;

namespace Ixledor.Common.Wpf.Interfaces.ViewModels
{
    public interface ILoginApplicationManager
    {
        bool OnLogin(ICredential credential);

        SessionState LogonSessionState { get; }
    }
}
