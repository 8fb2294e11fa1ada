namespace Ixledor.Common.Interfaces.Resources
{
    /// <summary>
    /// Finds the application's resources by key, such as its language texts.
    /// </summary>
    public interface IApplicationResourceLocator
    {
        /// <summary>
        /// The resource under the key, or the default of T when there is none.
        /// </summary>
        T FindResource<T>(string resourceKey);

        /// <summary>
        /// The text of the current language for the resource key.
        /// </summary>
        string FindLanguage(string resourceKey);
    }
}
