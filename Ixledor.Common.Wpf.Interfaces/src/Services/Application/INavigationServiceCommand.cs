/*
 * Declares a named command with an enabled flag and a read-only set of parameter definitions; it
 * raises ExecuteCommand with INavigationServiceArgs and Execute returns a bool.
 */
using System;
using System.Collections.Generic;

namespace Ixledor.Common.Wpf.Interfaces.Services.Application
{
    /// <summary>
    /// Represents an navigation service command that supports events and parameters
    /// </summary>
    public interface INavigationServiceCommand
    {
        event EventHandler<INavigationServiceArgs> ExecuteCommand;

        string Name { get; }

        bool IsEnabled { get; set; }

        IEnumerable<INavigationServiceCommandParameter> Parameters { get; }

        /// <summary>
        /// Takes its values as a params array, so callers may pass zero or more values without
        /// building an array.
        /// </summary>
        bool Execute(params INavigationServiceCommandParameterValue[] parametersValue);

        INavigationServiceCommandParameter ParameterByName(string name);
    }
}
