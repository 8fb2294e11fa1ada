/*
 * Registers the DramevioLang.xml resource embedded in this assembly, named under this class's
 * namespace, with LangManager.
 */
using System.Reflection;
using Ixledor.Common.Lib.Infrastructure;

namespace Ixledor.Dramevio.Lib.Language
{
    public static class DramevioLangLoader
    {
        public static void LoadFromEmbedded()
        {
            // The executing assembly is the one holding this code and its resource.
            Assembly dramevioAssembly = Assembly.GetExecutingAssembly();

            // Folder structure is embedded
            string filePath = typeof(DramevioLangLoader).Namespace + ".DramevioLang.xml";

            LangManager.LoadFromEmbedded(dramevioAssembly, filePath);
        }
    }
}
