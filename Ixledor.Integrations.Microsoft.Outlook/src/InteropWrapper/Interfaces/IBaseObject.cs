/*
 * Root contract that most wrappers here derive from. Each exposes its Application, Session and
 * Class, plus two release paths, Dispose from IDisposable and ReleaseComObject. IsDisposed lets
 * callers check which state an object is in.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IBaseObject : IDisposable
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        bool IsDisposed { get; }
        INameSpace Session { get; }

        void Refresh();
        void ReleaseComObject();
    }
}
