/*
 * Describes one command parameter, read-only: its name, its CLR Type, whether null is allowed, and
 * a default value paired with a HasDefaultValue flag.
 */
using System;
namespace Ixledor.Common.Wpf.Interfaces.Services.Application
{

    /// <summary>
    /// Represents a command parameter.
    /// </summary>
    public interface INavigationServiceCommandParameter
    {
        string Name { get; }

        Type DataType { get; }

        bool IsNullable { get; }

        object DefaultValue { get; }

        bool HasDefaultValue { get; }
    }
}
