using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Integrations.Microsoft.Word.Resources
{
    /// <summary>
    /// Resources embedded in this assembly.
    /// </summary>
    internal static class Resource
    {
        private const string NormalDocxResourceName = "Ixledor.Integrations.Microsoft.Word.Resources.Normal.docx";

        /// <summary>
        /// A blank Word document with a settings part and document defaults that hold a language.
        /// Each read returns a new copy.
        /// </summary>
        internal static byte[] Normal_docx
        {
            get
            {
                using (var stream = typeof(Resource).Assembly.GetManifestResourceStream(NormalDocxResourceName))
                {
                    return stream.ToBytes();
                }
            }
        }
    }
}
