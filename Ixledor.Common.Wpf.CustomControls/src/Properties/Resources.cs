namespace Ixledor.Common.Wpf.CustomControls.Properties
{
    /// <summary>
    /// The names under which the editor's bundled files are kept: the version folder, the zip of
    /// the editor and the page, configuration and style files that ResourceLoader writes.
    /// </summary>
    internal static class Resources
    {
        internal static string CkEditorVersion => "4";
        internal static string CkEditorZipFile => "ckeditor.zip";
        internal static string CkEditorZipDateTime => "2000-01-01";
        internal static string CkEditorWebPage => "index.html";
        internal static string CkEditorConfigFile => "config.js";
        internal static string CkEditorCssStyleFile => "contents.css";
    }
}
