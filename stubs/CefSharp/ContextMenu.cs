// Stand-in for CefSharp's context menu parameters (Chromium is not served here): what 008 copies.
using System.Collections.Generic;

namespace CefSharp
{
    public interface IContextMenuParams
    {
        int YCoord { get; }
        int XCoord { get; }
        ContextMenuType TypeFlags { get; }
        string LinkUrl { get; }
        string UnfilteredLinkUrl { get; }
        string SourceUrl { get; }
        bool HasImageContents { get; }
        string PageUrl { get; }
        string FrameUrl { get; }
        string FrameCharset { get; }
        ContextMenuMediaType MediaType { get; }
        ContextMenuMediaState MediaStateFlags { get; }
        string SelectionText { get; }
        string MisspelledWord { get; }
        List<string> DictionarySuggestions { get; }
        bool IsEditable { get; }
        bool IsSpellCheckEnabled { get; }
        ContextMenuEditState EditStateFlags { get; }
        bool IsCustomMenu { get; }
        bool IsDisposed { get; }
    }

    public enum ContextMenuType
    {
        None
    }

    public enum ContextMenuMediaType
    {
        None
    }

    public enum ContextMenuMediaState
    {
        None
    }

    public enum ContextMenuEditState
    {
        None
    }
}
