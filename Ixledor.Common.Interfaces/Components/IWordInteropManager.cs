using System;

namespace Ixledor.Common.Interfaces.Components
{
    /// <summary>
    /// Drives an installed Word to convert documents; dispose it to let Word go.
    /// </summary>
    public interface IWordInteropManager : IDisposable
    {
        /// <summary>
        /// Converts a .doc or .dot file to .docx or .dotx and returns the new file's path; a null
        /// output path puts it beside the input.
        /// </summary>
        string ConvertToDocxOrDotx(string inputFilePath, string outputPath = null);
    }
}
