/*
 * Callback receiving a dropped file's bytes along with its file name and its path.
 */
using Ixledor.Common.Wpf.CustomControls.Helpers.Controls;
using Microsoft.Win32;

namespace Ixledor.Common.Wpf.CustomControls.Helpers.Actions
{
    public delegate void DropFileHandler(byte[] fileContent, string fileName, string filePath);

}
