/*
 * Builds a WPF resource dictionary that, when constructed, passes itself to the language manager
 * and then loads the embedded language data.
 */
namespace Ixledor.Common.Wpf.Resources
{
    using System.Windows;

    internal class AppLanguageResourceDictionary : ResourceDictionary
    {
        public AppLanguageResourceDictionary()
        {
            Lib.Infrastructure.LangManager.Initialise(this);
            Lib.Infrastructure.Language.IxledorLangLoader.LoadFromEmbedded();
        }
    }
}
