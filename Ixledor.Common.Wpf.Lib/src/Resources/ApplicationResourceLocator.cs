using System.Windows;
using Ixledor.Common.Interfaces.Resources;
using Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Common.Wpf.Lib.Resources
{
    /// <summary>
    /// Finds resources in the running application's resources, and language texts in the loaded
    /// language files.
    /// </summary>
    public class ApplicationResourceLocator : IApplicationResourceLocator
    {
        public T FindResource<T>(string resourceKey)
        {
            return Application.Current?.TryFindResource(resourceKey) is T resource ? resource : default(T);
        }

        public string FindLanguage(string resourceKey)
        {
            return LangManager.FindLanguage(resourceKey);
        }
    }
}
