using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Ixledor.Common.Lib.Infrastructure
{
    /// <summary>
    /// Holds the translated interface text. A language file nests elements under a root, and each
    /// leaf's key is its element path, e.g. &lt;Language&gt;&lt;Month&gt;&lt;Long&gt;&lt;May&gt;May&lt;/May&gt;...
    /// gives "Language.Month.Long.May", as the IxledorLang constants name them.
    /// </summary>
    public static class LangManager
    {
        private static readonly Dictionary<string, string> Languages = new Dictionary<string, string>();

        private static IDictionary _resources;

        /// <summary>
        /// Every text loaded from now on is also put into resources (e.g. a resource dictionary).
        /// </summary>
        public static void Initialise(IDictionary resources)
        {
            _resources = resources;
            foreach (var language in Languages)
            {
                _resources[language.Key] = language.Value;
            }
        }

        /// <summary>
        /// Loads a language file embedded in assembly; a missing resource loads nothing.
        /// </summary>
        public static void LoadFromEmbedded(System.Reflection.Assembly assembly, string resourceName)
        {
            using (var stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    return;
                }

                foreach (var element in XDocument.Load(stream).Descendants().Where(e => !e.HasElements))
                {
                    var key = string.Join(".", element.AncestorsAndSelf().Reverse().Select(e => e.Name.LocalName));
                    lock (Languages)
                    {
                        Languages[key] = element.Value;
                    }

                    if (_resources != null)
                    {
                        _resources[key] = element.Value;
                    }
                }
            }
        }

        /// <summary>
        /// The text for key, or the key itself when no language file holds it.
        /// </summary>
        public static string FindLanguage(string key)
        {
            lock (Languages)
            {
                return key != null && Languages.TryGetValue(key, out var value) ? value : key;
            }
        }
    }
}
