namespace Ixledor.Common.Wpf.Interfaces.Services.Application
{
    /// <summary>
    /// Represents a command parameter.
    /// </summary>
    public interface INavigationServiceCommandParameterValue
    {
        /// <summary>
        /// Name must match a declared parameter of the command.
        /// </summary>
        string Name { get; set; }

        object Value { get; set; }
    }
}
