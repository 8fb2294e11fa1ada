/*
 * Loads language strings through LangManager from this assembly's embedded resource named after
 * the namespace, Ixledor.Common.Lib.Infrastructure.Language.IxledorLang.xml.
 */
namespace Ixledor.Common.Lib.Infrastructure.Language
{
    using System.Reflection;

    public static class IxledorLangLoader
    {
        public static void LoadFromEmbedded()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceName = typeof(IxledorLangLoader).Namespace + ".IxledorLang.xml";
            LangManager.LoadFromEmbedded(assembly, resourceName);
        }
    }
}
