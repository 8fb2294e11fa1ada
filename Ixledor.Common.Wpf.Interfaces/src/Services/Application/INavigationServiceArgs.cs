namespace Ixledor.Common.Wpf.Interfaces.Services.Application
{
    /// <summary>
    /// Represents the event argument of a navigation service command that is triggered by an XAML code behind event handler.
    /// </summary>
    public interface INavigationServiceArgs
    {
        /// <summary>
        /// Named parameter values supplied to the command execution.
        /// </summary>
        INavigationServiceCommandParameterValue[] Params { get; }

        string Name { get; }

        /// <summary>
        /// Set by the handler to report success back to the caller of Execute.
        /// </summary>
        bool Result { get; set; }

        bool IsCommandName(string name);

        /// <summary>
        /// Looks up a parameter by name and returns it typed as T.
        /// </summary>
        T Value<T>(string parameterName);
    }
}
