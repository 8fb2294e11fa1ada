/*
 * Collection of IInspector that raises NewInspector and can open an inspector for any IBaseObject.
 */
using Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Args;
using System;

namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Interfaces
{
    public interface IInspectors : IBaseObjectEnumerable<IInspector>
    {
        event EventHandler<NewInspectorEventArgs> NewInspector;

        /// <summary>
        /// Takes the general IBaseObject type, so the parameter type does not restrict which
        /// wrapper kind is passed.
        /// </summary>
        IInspector Add(IBaseObject item);
    }
}
